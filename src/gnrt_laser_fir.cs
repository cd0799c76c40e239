/*
 * On start, spawns the Enim_fire_8 resource 1.3 units below this object, then every half second,
 * because firm reschedules itself through Invoke.
 */
using UnityEngine;

public class gnrt_laser_fir : MonoBehaviour
{
    void Start()
    {
        firm();

    }

    private void firm()
    {
        Instantiate(Resources.Load("Enim_fire_8"),
            new Vector3(this.transform.position.x, this.transform.position.y - 1.3f),
            new Quaternion(0, 0, 0, 0));
        Invoke("firm", 0.5f);
        print("m-Called");

    }

    // Update is called once per frame
    void Update()
    {

    }
}
