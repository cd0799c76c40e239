using UnityEngine;
using UnityEngine.UI;

public class HealthBar : MonoBehaviour
{
    /// <summary>
    /// Each Health_Counter call takes 30 from health, and the fill shows health out of 100, e.g.
    /// 100 gives 0.7 after one hit.
    /// </summary>
    public Image Health_enim;
    public float health;
    public bool nm;
    float amount = 30f;
    // Start is called before the first frame update
    void Start()
    {
    }
    public void Health_Counter()
    {
        health -= amount;

        // nm flags low health, meaning one more hit will reach zero or below.
        if (health < amount)
        {
            nm = true;
        }
        else { nm = false; }

        Health_enim.fillAmount = health / 100;

    }


    // Update is called once per frame
    void Update()
    {
        

    }
}
