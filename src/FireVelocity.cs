/*
 * Launches a fired projectile: Start moves it to z 88.61 and pushes its Rigidbody along its local
 * up axis, with force 200 on level 35 and 300 otherwise, and OnBecameInvisible destroys it once no
 * camera renders it. cldd makes the objects named Rocket_Fire2 and Rocket_Fire (1) kinematic and
 * adds a Big_Fire_butns to each.
 */
using UnityEngine;

public class FireVelocity : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Rigidbody rg = GetComponent<Rigidbody>();
        if (MainManue.Sellected_Level == 35)
        {
            gameObject.transform.position = new Vector3(transform.position.x, transform.position.y, 88.61f);
            rg.AddForce(transform.up * 200f);
        }
        else { 
        gameObject.transform.position = new Vector3(transform.position.x, transform.position.y, 88.61f);
        rg.AddForce(transform.up * 300f);
    }
    }
    void cldd()
    {
        GameObject.Find("Rocket_Fire2").GetComponent<Rigidbody>().isKinematic = true;
        GameObject.Find("Rocket_Fire (1)").GetComponent<Rigidbody>().isKinematic = true;

        GameObject.Find("Rocket_Fire (1)").AddComponent<Big_Fire_butns>().enabled = true;
        GameObject.Find("Rocket_Fire2").AddComponent<Big_Fire_butns>().enabled = true;
        print("ok");
    }
    // Update is called once per frame
    void Update()
    {

    }
   public void OnBecameInvisible()
    {
        Destroy(gameObject);
    }
}
