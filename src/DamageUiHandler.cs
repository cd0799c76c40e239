using UnityEngine;

public class DamageUiHandler : MonoBehaviour
{
    public GameObject[] currCarUI;
    int indx;

    // Use this for initialization
    void Start()
    {
        // Starts at -1 so the first UpdateDamage in Start shows element 0.
        indx = -1;
        UpdateDamage();
    }

    public void UpdateDamage()
    {
        for (int i = 0; i < currCarUI.Length; i++)
        {
            currCarUI[i].SetActive(false);
        }
        indx++;
        // Only the first three damage states are shown; after that every element stays hidden.
        if (indx < 3)
        {
            currCarUI[indx].SetActive(true);
        }
        print("Change Car Shape == " + indx);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
