using UnityEngine;

public class Hurdels_Move : MonoBehaviour
{
    /// <summary>
    /// Static, so every hurdle shares the same push.
    /// </summary>
    static float force=200f; 
    
    // Start is called before the first frame update
    void Start()
    {
        Rigidbody rg = GetComponent<Rigidbody>();
        rg.AddForce(transform.up * force);
    }

    public void OnBecameInvisible()
    {
        Destroy(gameObject);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
