using UnityEngine;

/// <summary>
/// Scrolls the road texture; a hurdle slows it and oil speeds it up.
/// </summary>
public class MaterialMove : MonoBehaviour
{
    public static MaterialMove instance;
    public float speed = 0.5f;
    Renderer road;

    // Use this for initialization
    void Start()
    {
        if (instance == null)
        {
            instance = this;
        }
        road = GetComponent<Renderer>();
    }

    public void Slow_Value()
    {
        speed = 0.25f;
    }

    public void Fast_Value()
    {
        speed = 1f;
    }

    // Update is called once per frame
    void Update()
    {
        road.material.mainTextureOffset += new Vector2(0, speed * Time.deltaTime);
    }
}
