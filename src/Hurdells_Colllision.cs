using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Hurdells_Colllision : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    /// <summary>
    /// Hurdles slow the road and oil speeds it up. Either one also triggers a temporary burst of
    /// enemy spawns.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {


        if (other.gameObject.tag == "Road_hurdels")
        {
            MaterialMove.instance.Slow_Value();
            GameObject.Find("enimeys_Car_items").GetComponent<Enmiys_Car>().Car_genrat_Speed();
        }
        if (other.gameObject.tag == "Road_Oil")
        {
            MaterialMove.instance.Fast_Value();
            GameObject.Find("enimeys_Car_items").GetComponent<Enmiys_Car>().Car_genrat_Speed();
        }


    }

    // Update is called once per frame
    void Update()
    {

    }
}
