/*
 * Runs the gameplay scene's panels, player respawn, shield timer and level unlocking. Start resets
 * the player bullet counter, gives the "num_lock" preference its default of 1, hides the fire
 * panel below level 5, publishes the manager through the static instance and clears
 * MainManue.Fill_Enabel so enemy spawning can run. Other scripts call back through instance:
 * Enmiys_Car for the boss indicator and LevelBar for the completion panel. Button handlers play a
 * click sound and switch panels and Time.timeScale, and the win exits raise "num_lock" by one when
 * the finished level is at or above it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {

    /// <summary>
    /// Set in Start only while empty; Unity reports a destroyed object as null, so after a scene
    /// reload the new manager takes the slot.
    /// </summary>
    public static GameManager instance;
    public GameObject Level_Comp;
    public GameObject Level_Failed;
    public GameObject Fire_Panel;
    public GameObject Health_Bar_Panel;
    public GameObject Score_Panel;

    public GameObject Pause_Panel,Resume_btn;
    public GameObject Boos_Car_panel;
    int Current_level;
    /// <summary>
    /// True during the shield window: Start and PlayerHealthTime set it, and PlayerHealthDelay
    /// clears it 7 s later.
    /// </summary>
    public bool isHealthEnable; 
    // Use this for initialization
    void Start () {
        Collision_Handler.player_bult_limt = 0;
        print("reset_palyer_life"+Collision_Handler.player_bult_limt);
        Current_level = MainManue.Sellected_Level;
        if (!PlayerPrefs.HasKey("num_lock"))
        {
            PlayerPrefs.SetInt("num_lock",1);
        }
        if (MainManue.Sellected_Level < 5)
        {
            Fire_Panel.SetActive(false);
        }
        if (instance == null)
        {
            instance = this;
        }
        MainManue.Fill_Enabel = false;
        isHealthEnable = true;
        Invoke("PlayerHealthDelay", 7f);
    }
    public void Boss_car_indicatore_panle()
    {
        Boos_Car_panel.SetActive(true);
    }
    public void Boss_indicatore_panel_disable()
    {
        Boos_Car_panel.SetActive(false);
    }
    public void ParticalShelid()
    {
    }

    // generate the new palyer when the current one is dead after 2 sec
    public void Player_car_genrt()
    {
        this.Invoke("Player_car_new_genrt", 2f);
    }
    /// <summary>
    /// The spawned copy is renamed Player_1 so that lookups on that name, as in PlayerHealthDelay,
    /// reach it.
    /// </summary>
    void Player_car_new_genrt()
    {
        print("carrrrrrrr");
        Instantiate(Resources.Load("Player_1"), transform.position, transform.rotation);
        GameObject.FindWithTag("Player").name = "Player_1";
        print("name: " + GameObject.FindWithTag("Player").name);
    }
    void PlayerHealthDelay()
    {
        isHealthEnable = false;
        // With no Player_1 in the scene the shield particles are left alone.
        if (GameObject.Find("Player_1") != null)
        {
            GameObject.Find("sheld_p").GetComponent<ParticleSystem>().Stop();
        }
    }

    public void PlayerHealthTime()
    {
        GameObject.Find("sheld_p").GetComponent<ParticleSystem>().Play();
        isHealthEnable = true;
        print("Particale_Play");
        // Each call schedules its own end, and any PlayerHealthDelay already pending still fires
        // at its own time.
        Invoke("PlayerHealthDelay", 7f);
    }

    // when the enemy livel barre is ended this method is called
    public void Level_Com_Panel()
    {

        AdsManager.Instance.Show_AdmobInterstitial();

        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();

        test_drag.Laser_bult = false;
        Level_Comp.SetActive(true);
        Level_Failed.SetActive(false);
        Fire_Panel.SetActive(false);
        Health_Bar_Panel.SetActive(false);
    }

    // when the palyer liveBarre is Ended this method is called
    public void Level_Failed_Panel()
    {
        // Invoke runs on scaled time, so at a scale of 0.1 the 0.3 s wait lasts about 3 s of real
        // time in slow motion before the failed panel appears.
        Time.timeScale = 0.1f; print("level-faild");
        Invoke("Level_Faild_time", .3f);
    }
    public void Level_Faild_time()
    {
        AdsManager.Instance.Show_AdmobInterstitial();

        Score_Panel.SetActive(false);
        Resume_btn.SetActive(false);
        Fire_Panel.SetActive(false);
        Health_Bar_Panel.SetActive(false);
        Level_Failed.SetActive(true);
        Level_Comp.SetActive(false);
    }
    public void Retry_btn()
    {
        GameObject.Find("btn_click_2").GetComponent<AudioSource>().Play();

        Time.timeScale = 1f;
        Score_Panel.SetActive(true);
        Resume_btn.SetActive(true);
        Fire_Panel.SetActive(true);
        Health_Bar_Panel.SetActive(true);
        SceneManager.LoadScene("Game_Play_kit");
        Level_Failed.SetActive(false);
    }
    /// <summary>
    /// Despite its name this pauses the game: it hides the HUD, stops time with a scale of 0 and
    /// shows Pause_Panel; Pause_Btn undoes this.
    /// </summary>
    public void Resume_Btn()
    {
        AdsManager.Instance.Show_Unity_Skippable();
        GameObject.Find("btn_click_2").GetComponent<AudioSource>().Play();
        print("ok");
        Score_Panel.SetActive(false);
        Resume_btn.SetActive(false);
        Time.timeScale = 0f;
        Fire_Panel.SetActive(false);
        Health_Bar_Panel.SetActive(false);
        Pause_Panel.SetActive(true);
    }
    public void Pause_Btn()
    {
        GameObject.Find("btn_click_2").GetComponent<AudioSource>().Play();
        print("ys");
        Score_Panel.SetActive(true);
        Resume_btn.SetActive(true);
        Time.timeScale = 1f;
        Fire_Panel.SetActive(true);
        Health_Bar_Panel.SetActive(true);
        Pause_Panel.SetActive(false);
    }
    public void Next_level()
    {
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();

        Time.timeScale = 1f;
        MainManue.Lvl_panel = true;
        Destroy(GameObject.Find("Sound Itms"));
        SceneManager.LoadScene("Main_Manue");
        // Unlocks one level: with num_lock at 4, finishing level 4 raises it to 5, while replaying
        // level 2 leaves it at 4.
        if (PlayerPrefs.GetInt("num_lock") <= Current_level)
        {
            PlayerPrefs.SetInt("num_lock", PlayerPrefs.GetInt("num_lock") + 1);
            print("Next_levl_num:   "+ PlayerPrefs.GetInt("num_lock"));

        }

        print("Next_levl_num_chk:   " + PlayerPrefs.GetInt("num_lock"));
    }
    public void Retry()
    {

        Time.timeScale = 1f;
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();
        SceneManager.LoadScene("Game_Play_kit");
    }
    public void Home_frome_win_panel()
    {
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();

        Time.timeScale = 1f;
        MainManue.Home_panel = true;
        Destroy(GameObject.Find("Sound Itms"));
        SceneManager.LoadScene("Main_Manue");
        Destroy(GameObject.Find("Sound Itms"));
        if (PlayerPrefs.GetInt("num_lock") <= Current_level)
        {
            PlayerPrefs.SetInt("num_lock", PlayerPrefs.GetInt("num_lock") + 1);
            print("Home_levl_num:   " + PlayerPrefs.GetInt("num_lock"));

        }
        print("Home_levl_num_check:   " + PlayerPrefs.GetInt("num_lock"));
    }
    public void Home()
    {
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();
        Time.timeScale = 1f;
        MainManue.Home_panel = true;
        Destroy(GameObject.Find("Sound Itms"));
        SceneManager.LoadScene("Main_Manue");
    }
    // Update is called once per frame
    void Update () {
	
	}
}
