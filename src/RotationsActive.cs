/*
 * Spins a pickup, lets it fall at a speed set by its tag, and applies its effect when the player
 * touches it. A "Big_Bomb" removes every object tagged "enim_car_1" and spawns a blast at each
 * one. A "Magnete_coin" turns on the Magnet_coint_get script on the Canvas, which pulls coins
 * toward the player for a limited time.
 */
using UnityEngine;
using UnityEngine.UI;
public class RotationsActive : MonoBehaviour 
{
    public static RotationsActive Instance;
    // Use this for initialization
    void Start () {
		
	}
	
    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == ("Player"))

        {
           

            if (gameObject.tag == ("Big_Bomb"))

            {
                print(gameObject.tag);
                // Destroy takes effect at the end of the frame, so the rest of this method still
                // runs.
                Destroy(gameObject);

                if (GameObject.FindGameObjectsWithTag("enim_car_1") != null)
                {
                    var enemies = GameObject.FindGameObjectsWithTag("enim_car_1");

                    for (int i = 0; i < enemies.Length; i++)
                    {
                        Destroy(enemies[i]);

                        // The enemy's transform can still be read here, because the Destroy call
                        // above is deferred to the end of the frame.
                        Instantiate(Resources.Load("Enim_Blast"), enemies[i].transform.position, transform.rotation);
                    }
                }
            }

            if (gameObject.tag == ("Magnete_coin"))

            {

                GameObject.Find("Canvas").GetComponent<Magnet_coint_get>().enabled = true;

                Destroy(gameObject);

                    
            }

        }

    }
    // Update is called once per frame
    void Update() {

        // Every tagged pickup turns 150 degrees per second around its vertical axis.
        transform.Rotate(new Vector3(0, 150f, 0) * Time.deltaTime);

        // The fall speed depends on the tag: magnets fall 1 unit per second, bombs 2 and coins 3.
        if (gameObject.tag == ("Magnete_coin"))

        {
            transform.position= new Vector3(transform.position.x, transform.position.y - 1f * Time.deltaTime, transform.position.z);

        }

        if (gameObject.tag == ("Big_Bomb"))

        {
            transform.position = new Vector3(transform.position.x, transform.position.y - 2f * Time.deltaTime, transform.position.z);

        }

        if (gameObject.tag == ("Coin_Collect"))

        {
            transform.position = new Vector3(transform.position.x, transform.position.y - 3f * Time.deltaTime, transform.position.z);
        }




    }
}
