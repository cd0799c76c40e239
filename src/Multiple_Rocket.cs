using UnityEngine;

/// <summary>
/// Guides up to two launched rockets, each toward the enemy with the same index, using arrays that
/// are captured once in Start.
/// </summary>
public class Multiple_Rocket : MonoBehaviour {
    public static GameObject Rocket;
    GameObject[] rockets;
    GameObject[] enemies;

    // Use this for initialization
    void Start()
    {
        rockets = GameObject.FindGameObjectsWithTag("Rocket_Lanch");

        // FindGameObjectsWithTag returns an empty array rather than null when nothing matches, so
        // enemies is always set here.
        if (GameObject.FindGameObjectsWithTag("enim_car_1") != null)
        {
            enemies = GameObject.FindGameObjectsWithTag("enim_car_1");
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The arrays are not refreshed, so destroyed rockets or enemies show up as null entries or
        // are left out.
        if (GameObject.FindGameObjectWithTag("Rocket_Lanch") != null)
        {
            print("arrr:= " + enemies.Length);
            print("arrr2:= " + rockets.Length);

            if (enemies.Length != 0 && rockets.Length != 0)
            {
                print("IFIF");
                if (enemies[0] != null && rockets[0] != null)
                {
                    rockets[0].transform.position = Vector3.MoveTowards(rockets[0].transform.position, enemies[0].transform.position, 4 * Time.deltaTime);
                }
                if (rockets[0] != null)
                {
                    // When the target exists, this upward step runs after the homing step, so the
                    // rocket homes and climbs in the same frame. The second rocket does the same.
                    rockets[0].transform.position = new Vector3(rockets[0].transform.position.x, rockets[0].transform.position.y + 4 * Time.deltaTime, rockets[0].transform.position.z);
                }
            }
            else if (rockets.Length != 0 && rockets[0] != null)
            {
                rockets[0].transform.position = new Vector3(rockets[0].transform.position.x, rockets[0].transform.position.y + 4 * Time.deltaTime, rockets[0].transform.position.z);
            }

            if (enemies.Length > 1 && rockets.Length > 1)
            {
                print("IFIF");
                if (enemies[1] != null && rockets[1] != null)
                {
                    rockets[1].transform.position = Vector3.MoveTowards(rockets[1].transform.position, enemies[1].transform.position, 4 * Time.deltaTime);
                }
                if (rockets[1] != null)
                {
                    rockets[1].transform.position = new Vector3(rockets[1].transform.position.x, rockets[1].transform.position.y + 4 * Time.deltaTime, rockets[1].transform.position.z);
                }
            }
            else if (rockets.Length > 1 && rockets[1] != null)
            {
                rockets[1].transform.position = new Vector3(rockets[1].transform.position.x, rockets[1].transform.position.y + 4 * Time.deltaTime, rockets[1].transform.position.z);
            }
        }
    }
}
