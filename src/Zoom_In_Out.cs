using UnityEngine;

public class Zoom_In_Out : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // X scale sweeps 0 to 2 and back every 4 s. The old x moves to y and the old y moves to z.
        transform.localScale = new Vector3(Mathf.PingPong(Time.time, 2), transform.localScale.x, transform.localScale.y);
    }
}
