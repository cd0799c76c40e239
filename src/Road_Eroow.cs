/*
 * Counts down two independent timers each frame and spawns scenery and obstacles when they run
 * out. Every array must hold at least one element, because each one is indexed at random.
 */
using UnityEngine;
public class Road_Eroow : MonoBehaviour
{
    public GameObject[] sideBuildings;
    public Transform[] Errow_pos;
    public Transform[] Hurdels_pos;
    public GameObject[] Hurdels_Items;

    float delay = 2f;

    float hurdel_time = 2f;
    // Use this for initialization
    void Start()
    {

    }

    void Update()
    {
        delay -= Time.deltaTime;
        hurdel_time -= Time.deltaTime;

        if (delay < 0)
        {
            
                var rand = Random.Range(0, sideBuildings.Length);
                Instantiate(sideBuildings[rand], Errow_pos[Random.Range(0, Errow_pos.Length)].position, new Quaternion(0, 0.0f, 179.906f, 0));
                // The integer overload of Random.Range excludes its upper bound, so the next
                // building comes after 1 or 2 seconds.
                delay = Random.Range(1, 3);

           
        }
        if (hurdel_time <= 0)
        {
            Instantiate(Hurdels_Items[Random.Range(0, Hurdels_Items.Length)], Hurdels_pos[Random.Range(0, Hurdels_pos.Length)].position, new Quaternion(0, 0.0f, 190f, 0));
            // The next obstacle comes after a whole number of seconds from 2 to 29.
            hurdel_time = Random.Range(2, 30);
        }
    }
}
