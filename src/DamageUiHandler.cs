/*
 * Shows one damage stage of the current car's UI at a time, advancing one stage per UpdateDamage
 * call.
 */
using UnityEngine;

public class DamageUiHandler : MonoBehaviour
{
    public GameObject[] currCarUI;
    int index;

    // Use this for initialization
    void Start()
    {
        // Starting at -1 lets the first call show stage 0.
        index = -1;
        UpdateDamage();
    }

    public void UpdateDamage()
    {
        for (int i = 0; i < currCarUI.Length; i++)
        {
            currCarUI[i].SetActive(false);
        }
        index++;
        // From the fourth call on, every stage stays hidden.
        if (index < 3)
        {
            currCarUI[index].SetActive(true);
        }
        print("Change Car Shape == " + index);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
