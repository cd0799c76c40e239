/*
 * Moves the object it is attached to toward the first object found with the "enim_car_1" tag at 10
 * units per second. When no such object exists, it climbs 0.2 units per frame, so its climb speed
 * depends on the frame rate.
 */
using UnityEngine;

public class Movtoword_fir : MonoBehaviour {
    GameObject Rocket;
    // Use this for initialization
    void Start () {
        Rocket = gameObject;
	}
	
	// Update is called once per frame
	void Update () {

        if (Rocket != null)

        {

          
                if (GameObject.FindGameObjectWithTag("enim_car_1") != null)
                {
                    Rocket.transform.position = Vector3.MoveTowards(Rocket.transform.position, GameObject.FindGameObjectWithTag("enim_car_1").transform.position, 10 * Time.deltaTime);

                }

                else
                {
                    Rocket.transform.position = new Vector3(Rocket.transform.position.x, Rocket.transform.position.y + 0.2f, Rocket.transform.position.z);
                }
            
        }
    }
}
