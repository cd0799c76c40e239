using UnityEngine;
using UnityEngine.UI;
public class Main_Level_Bar_handller : MonoBehaviour {
    public static float Main_life;
    int num = 1;

    // Use this for initialization
    void Start()
    {

    }
    /// <summary>
    /// Each boss hit takes 2 off the shared static Main_life and redraws the "Fillar" image.
    /// </summary>
    public void Boss_Life_Counter()
    {



        Main_life -= 2;
        print("Value-Less" + Main_life);

        // Fill amount is Main_life over 100, so a life of 60 shows 0.6; Main_life must be set
        // elsewhere before hits, as it starts at 0.
        GameObject.Find("Fillar").GetComponent<Image>().fillAmount = Main_life / 100;
    }



    // Update is called once per frame
    void Update()
    {

    }
}
