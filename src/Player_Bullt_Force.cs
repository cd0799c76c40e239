using UnityEngine;

public class Player_Bullt_Force : MonoBehaviour {
	// Use this for initialization
	void Start () {

        Rigidbody body = GetComponent<Rigidbody>();

        // A single upward push of 800 at spawn; after that the bullet's speed is left to the
        // physics engine.
        body.AddForce(transform.up * 800);


        print("player_bullt_speed:" +body);



	}
    void OnBecameInvisible()
    {
    }
    // Update is called once per frame
    void Update () {
		
	}
}
