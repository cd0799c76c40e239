/*
 * Drives the level progress bar and decides what happens when it runs out. Start picks the amount
 * each Level_Bar_Controller call takes off Fill_Speed, and Update checks the bar every frame. On
 * boss levels 3, 5, 10, 15, 20, 25, 30 and 35 an empty bar hands over to the matching Enmiys_Car
 * boss method, shows the boss life bar and hides Level_bar. On any other level it slows time,
 * shows the completion panel through GameManager, unlocks the next level and removes the spawners.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelBar : MonoBehaviour
{ 
    /// <summary>
    /// Points taken off per Level_Bar_Controller call: 5 up to level 5, 4 for levels 6 to 9, and 3
    /// from level 10.
    /// </summary>
    private float count=7f;

    // Used for controll the level by counting the health 
    public Image Level_life;
    /// <summary>
    /// Bar value on a 0 to 100 scale; starting at 100 on level 12, 34 calls of 3 points bring it to
    /// −2, the first value at or below 0.
    /// </summary>
    public float Fill_Speed;
    public GameObject Boss_Life_Bar_Panel;

    // Start is called before the first frame update
    void Start()
    {
    
        if(MainManue.Sellected_Level<=5)
        {
            count = 5f;
        }
        else if(MainManue.Sellected_Level > 5 && MainManue.Sellected_Level < 10)
        {
            count = 4f;
        }
        else
        {
            count = 3f;
        }
    }

    public void Level_Bar_Controller()
    {

        Fill_Speed -= count;
        // fillAmount takes 0 to 1, hence the division; values below zero show as an empty bar.
        Level_life.fillAmount = Fill_Speed/100;

    }

    public void Disable_Boss_Life_Bar()
    {
        Boss_Life_Bar_Panel.SetActive(false);
    }



   // caledd in every frame (...)
    void Update()
    {
       

        if (MainManue.Sellected_Level == 3)
        {

            if (Fill_Speed <=0f)
            {
                // In each boss branch Fill_Enabel is raised before the boss call, because the boss
                // methods spawn only while it is set; it also halts regular spawning in
                // Enmiys_Car.Update.
                MainManue.Fill_Enabel = true;
                GameObject.Find("enimeys_Car_items").GetComponent<Enmiys_Car>().Boss_Car_level_3_to_5th();
                Boss_Life_Bar_Panel.SetActive(true);
                // GameObject.Find returns only active objects, so the bar is found by name while
                // it is still shown.
                GameObject.Find("Level_bar").SetActive(false);
            }
        }
        else if (MainManue.Sellected_Level == 5)
        {

            if (Fill_Speed <= 0f)
            {
                MainManue.Fill_Enabel = true;
                GameObject.Find("enimeys_Car_items").GetComponent<Enmiys_Car>().Boss_Car_level_3_to_5th();
                Boss_Life_Bar_Panel.SetActive(true);
                GameObject.Find("Level_bar").SetActive(false);
            }
        }

        else if (MainManue.Sellected_Level == 10)
        {
            if (Fill_Speed <= 0f)
            {

                MainManue.Fill_Enabel = true;

                print("caledd..........");
                GameObject.Find("enimeys_Car_items").GetComponent<Enmiys_Car>().Boss_Car_level_10th();
                Boss_Life_Bar_Panel.SetActive(true);
                GameObject.Find("Level_bar").SetActive(false);
            }
        }
        else if (MainManue.Sellected_Level == 15)
        {
            if (Fill_Speed <= 0f)
            {
                MainManue.Fill_Enabel = true;
                GameObject.Find("enimeys_Car_items").GetComponent<Enmiys_Car>().Boss_Car_level_15th();
                print("level" + MainManue.Sellected_Level);
                Boss_Life_Bar_Panel.SetActive(true);
                GameObject.Find("Level_bar").SetActive(false);
            }
        }
        // Level 20th

        else if (MainManue.Sellected_Level == 20)
        {
            if (Fill_Speed <= 0f)
            {
                MainManue.Fill_Enabel = true;
                GameObject.Find("enimeys_Car_items").GetComponent<Enmiys_Car>().Boss_Car_level_20th();
                print("level" + MainManue.Sellected_Level);
                Boss_Life_Bar_Panel.SetActive(true);
                GameObject.Find("Level_bar").SetActive(false);
            }
        }
        else if (MainManue.Sellected_Level == 25)
        {
            if (Fill_Speed <= 0f)
            {
                MainManue.Fill_Enabel = true;
                GameObject.Find("enimeys_Car_items").GetComponent<Enmiys_Car>().Boss_Car_level_25th();
                print("level" + MainManue.Sellected_Level);
                Boss_Life_Bar_Panel.SetActive(true);
                GameObject.Find("Level_bar").SetActive(false);
            }
        }
        else if (MainManue.Sellected_Level == 30)
        {
            if (Fill_Speed <= 0f)
            {
                MainManue.Fill_Enabel = true;
                GameObject.Find("enimeys_Car_items").GetComponent<Enmiys_Car>().Boss_Car_level_30th();
                print("level" + MainManue.Sellected_Level);
                Boss_Life_Bar_Panel.SetActive(true);
                GameObject.Find("Level_bar").SetActive(false);
            }
        }
        else if (MainManue.Sellected_Level == 35)
        {
            if (Fill_Speed <= 0f)
            {
                MainManue.Fill_Enabel = true;
                GameObject.Find("enimeys_Car_items").GetComponent<Enmiys_Car>().Boss_Car_level_35th();
                print("level" + MainManue.Sellected_Level);
                Boss_Life_Bar_Panel.SetActive(true);
                GameObject.Find("Level_bar").SetActive(false);
            }
        }
        // Commonn level finished 1 to 20 or such a limit
        else
        {
            if (Fill_Speed <= 0f)
            {
                // Slows the game to a fifth of normal speed behind the win panel; GameManager's
                // buttons set it back to 1.
                Time.timeScale = 0.2f;
                GameManager.instance.Level_Com_Panel();
                // Same unlock rule as GameManager.Next_level: num_lock rises by one only when the
                // finished level is at or above it.
                if (PlayerPrefs.GetInt("num_lock") <= MainManue.Sellected_Level)
                {
                    PlayerPrefs.SetInt("num_lock", PlayerPrefs.GetInt("num_lock") + 1);
                }
                print("Level_bar    " + PlayerPrefs.GetInt("num_lock"));
                Remove_Spawners();
                // The win is handled once; the boss levels stop by hiding the bar.
                enabled = false;
            }


        }
    }

    /// <summary>
    /// Removes the spawner and road-arrow components so nothing new appears behind the win panel.
    /// </summary>
    void Remove_Spawners()
    {
        print("delleted data");
        
        // Removing Enmiys_Car ends its Update loop, so the regular car timer stops.
        Destroy(GameObject.Find("enimeys_Car_items").GetComponent<Enmiys_Car>());
        Destroy(GameObject.Find("Road_errow").GetComponent<Road_Eroow>());
    }

}
