/*
 * Runs the main menu: it shows the stored coin total, switches between the home and level-select
 * panels, unlocks level buttons from saved progress, and loads the gameplay scene asynchronously
 * behind a loading bar. Start picks the panel from two static flags set before this scene loads.
 * Level_Sellected stores the chosen level in a static field, which survives the scene change, and
 * then starts LoadLevel. Shine re-arms itself with Invoke, so the twinkle keeps going while the
 * menu is alive.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class MainManue : MonoBehaviour {

public Text txt_ref;

public static MainManue instance;
    /// <summary>
    /// Scene name passed to SceneManager.LoadSceneAsync in LoadLevel.
    /// </summary>
    private string _LoadLevel = "Game_Play_kit"; 
 
   	// Use this for initialization
	void Start ()
    {

        Collision_Handler.player_bult_limt = 0;
        txt_ref.text = PlayerPrefs.GetInt("coin").ToString();
        // DontDestroyOnLoad on a component keeps its whole GameObject across scene loads, so an
        // object named "timer" must exist in this scene.
        DontDestroyOnLoad(GameObject.Find("timer").GetComponent<Daily_Base_Reward>());

        PlayerPrefs.GetInt("coin");
        // The seven boss flags are set back to true each time the menu starts.
        Boss_Car_Enabel = true;
        Boss_Car_Enabel_2 = true;
        Boss_Car_Enabel_3 = true;
        Boss_Car_Enabel_4 = true;
        Boss_Car_Enabel_5 = true;
        Boss_Car_Enabel_6 = true;
        Boss_Car_Enabel_7 = true;



        // The first instance to start stays registered; later copies do not replace it.
        if (instance == null)
        {
            instance = this;
        }

        if (Lvl_panel)
        {
            Sellect_Level_Panel.SetActive(true);
            Main_Panel.SetActive(false);

          
        }

        // Home_panel is checked after Lvl_panel, so if both flags are set the home panel is what
        // shows.
        if (Home_panel)

        {
            Sellect_Level_Panel.SetActive(false);
            Main_Panel.SetActive(true);

        }

        // Unlocking runs only when the level panel is visible, because GameObject.Find cannot find
        // the level buttons while they are inactive.
        if (Sellect_Level_Panel.activeInHierarchy == true)
        {
            UnlockLevels();
        }

        Shine();


    }

   
    public void PlayBtns()
    {
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();
        Sellect_Level_Panel.SetActive(true);
        Main_Panel.SetActive(false);
        UnlockLevels();


    }


    /// <summary>
    /// Static, so the value is still readable after the gameplay scene replaces this one.
    /// </summary>
    public static int Sellected_Level;

    public static bool Boss_Car_Enabel;
    public static bool Boss_Car_Enabel_2;
    public static bool Boss_Car_Enabel_3;
    public static bool Boss_Car_Enabel_4;
    public static bool Boss_Car_Enabel_5;
    public static bool Boss_Car_Enabel_6;
    public static bool Boss_Car_Enabel_7;
    public static bool Fill_Enabel;
            public GameObject[] Doted_Effects;
    public void Level_Sellected(int Level_number)
    {

        // Keeps the sound object alive through the scene load, so the click started on the next
        // line can keep playing.
        DontDestroyOnLoad(GameObject.Find("Sound Itms"));
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();
        // Resets the time scale to normal in case it was left paused or slowed before returning to
        // the menu.
        Time.timeScale = 1.0f;
        this.loadingScreen.SetActive(true);
        Sellected_Level = Level_number;
        // LoadLevel waits 0.5 seconds before its first load step, so for levels 6 and up the
        // upgrade call below runs before the scene load begins.
        if (Sellected_Level >= 6)
        {
            print("called upgdarde ");
            StartCoroutine(LoadLevel());
            Shope_Car_Handler.instance.Upgrade_Two_Bulllt();
        }
        else
        {
            StartCoroutine(LoadLevel());
        }



        print("Sellected:=" + Sellected_Level);



    }

    // Update is called once per frame
    void Update()
    {

        // Refreshed every frame, so coin changes made elsewhere show up right away.
        txt_ref.text = PlayerPrefs.GetInt("coin").ToString();




    }
    void Shine()
    {

       

        for (int i = 0; i < Doted_Effects.Length; i++)
        {
            Doted_Effects[i].GetComponent<Image>().enabled = false;
        }
        // The four picks are independent and may repeat, so between one and four dots light up
        // each cycle.
        int rand = Random.Range(0, Doted_Effects.Length);

        int rand_2 = Random.Range(0, Doted_Effects.Length);

        int rand_3 = Random.Range(0, Doted_Effects.Length);

        int rand_4 = Random.Range(0, Doted_Effects.Length );

        Doted_Effects[rand].GetComponent<Image>().enabled = true;
        Doted_Effects[rand_2].GetComponent<Image>().enabled = true;
        Doted_Effects[rand_3].GetComponent<Image>().enabled = true;
        Doted_Effects[rand_4].GetComponent<Image>().enabled = true;
        Invoke("Shine", 3f);
    }
    public void UnlockLevels()
    {

        int num_lock;

        // A missing key reads as 0, which leaves every level above 1 locked.
        num_lock = PlayerPrefs.GetInt("num_lock");

        // Starts at 2, so level 1 is never touched here; with num_lock 4, levels 2, 3 and 4 get
        // their text shown, lock hidden and button enabled.
        for (int i = 2; i <= num_lock; i++)

        {
            GameObject.Find("Level_" + i).GetComponent<Text>().enabled = true;
            GameObject.Find("Lock_" + i).GetComponent<Image>().enabled = false;

            if (!GameObject.Find("Level_" + i).GetComponent<Button>().enabled)
            {
                GameObject.Find("Level_" + i).GetComponent<Button>().enabled = true;
            }
        }

        GameObject.Find("btn_click_3").GetComponent<AudioSource>().Play();
    }
    public GameObject loadingScreen;
    public Image Fill;
    public static bool Lvl_panel;
    public static bool Home_panel;
    public GameObject Sellect_Level_Panel;
    public GameObject Main_Panel;
    public IEnumerator LoadLevel()
    {

        yield return new WaitForSeconds(0.5f);
        print("3");
        AsyncOperation asyncLoad = SceneManager.LoadSceneAsync(_LoadLevel);
        // The fill bar follows the load progress each frame until the operation reports done.
        while (!asyncLoad.isDone)
        {
            Fill.fillAmount = asyncLoad.progress;
            yield return null;
        }
    }
}
