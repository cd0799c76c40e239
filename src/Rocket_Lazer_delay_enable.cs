using UnityEngine;
using UnityEngine.UI;
public class Rocket_Lazer_delay_enable : MonoBehaviour
{

   public Image filling_rocket;
    // Use this for initialization
    void Start()
    {

        // The rocket charge bar starts empty each time this object starts.
        filling_rocket.fillAmount = 0f;

    }


    // Update is called once per frame
    void Update()
    {

    }
}
