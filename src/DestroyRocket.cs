using UnityEngine;

public class DestroyRocket : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Removes player rockets on contact, so they do not travel past this object.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Rocket_Lanch")
        {
            Destroy(other.gameObject);
        }
    }
}
