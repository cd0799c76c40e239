using UnityEngine;

/// <summary>
/// Guides up to two launched rockets, each toward the enemy with the same index, using arrays that
/// are captured once in Start.
/// </summary>
public class Multiple_Rocket : MonoBehaviour {
    public static GameObject Rocket;
    GameObject[] rct;
    GameObject[] enms;

    // Use this for initialization
    void Start()
    {
        rct = GameObject.FindGameObjectsWithTag("Rocket_Lanch");

        // FindGameObjectsWithTag returns an empty array rather than null when nothing matches, so
        // enms is always set here.
        if (GameObject.FindGameObjectsWithTag("enim_car_1") != null)
        {
            enms = GameObject.FindGameObjectsWithTag("enim_car_1");
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The arrays are not refreshed, so destroyed rockets or enemies show up as null entries or
        // are left out.
        if (GameObject.FindGameObjectWithTag("Rocket_Lanch") != null)
        {
            print("arrr:= " + enms.Length);
            print("arrr2:= " + rct.Length);

            if (enms.Length != 0 && rct.Length != 0)
            {
                print("IFIF");
                if (enms[0] != null && rct[0] != null)
                {
                    rct[0].transform.position = Vector3.MoveTowards(rct[0].transform.position, enms[0].transform.position, 4 * Time.deltaTime);
                }
                if (rct[0] != null)
                {
                    // When the target exists, this upward step runs after the homing step, so the
                    // rocket homes and climbs in the same frame. The second rocket does the same.
                    rct[0].transform.position = new Vector3(rct[0].transform.position.x, rct[0].transform.position.y + 4 * Time.deltaTime, rct[0].transform.position.z);
                }
            }
            else if (rct.Length != 0 && rct[0] != null)
            {
                rct[0].transform.position = new Vector3(rct[0].transform.position.x, rct[0].transform.position.y + 4 * Time.deltaTime, rct[0].transform.position.z);
            }

            if (enms.Length > 1 && rct.Length > 1)
            {
                print("IFIF");
                if (enms[1] != null && rct[1] != null)
                {
                    rct[1].transform.position = Vector3.MoveTowards(rct[1].transform.position, enms[1].transform.position, 4 * Time.deltaTime);
                }
                if (rct[1] != null)
                {
                    rct[1].transform.position = new Vector3(rct[1].transform.position.x, rct[1].transform.position.y + 4 * Time.deltaTime, rct[1].transform.position.z);
                }
            }
            else if (rct.Length > 1 && rct[1] != null)
            {
                rct[1].transform.position = new Vector3(rct[1].transform.position.x, rct[1].transform.position.y + 4 * Time.deltaTime, rct[1].transform.position.z);
            }
        }
    }
}
