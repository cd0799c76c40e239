using UnityEngine;

/// <summary>
/// Pushed along its up axis once at spawn, then destroyed once off-screen.
/// </summary>
public class Errow_move : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Rigidbody rg = GetComponent<Rigidbody>();
        rg.AddForce(transform.up * 200f);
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
