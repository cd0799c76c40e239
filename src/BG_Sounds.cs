using UnityEngine;

/// <summary>
/// The background music on this object, stopped and played from the settings panel.
/// </summary>
public class BG_Sounds : MonoBehaviour
{
    public static BG_Sounds instance;

    // Use this for initialization
    void Start()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    public void SoundsStop()
    {
        GetComponent<AudioSource>().Stop();
    }

    public void SoundPlay()
    {
        GetComponent<AudioSource>().Play();
    }
}
