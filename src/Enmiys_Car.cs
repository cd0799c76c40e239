/*
 * Spawns the regular enemy cars on a timer and the boss car on boss levels. Start derives the
 * spawn interval (count), the size of the pick pool in Enim_car_list (Car_count_add) and the
 * restore offset newcounter from MainManue.Sellected_Level, and raises every boss flag. Update
 * counts delay down and copies a random car to a random point in car while MainManue.Fill_Enabel
 * is false; once LevelBar sets that flag and calls a Boss_Car_level method, regular spawns stop
 * and the boss flow takes over. Car_genrat_Speed, called on a hurdle or oil hit, shortens the
 * interval for five seconds, after which Car_genrat_Speed_normal restores it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enmiys_Car : MonoBehaviour
{
    /// <summary>
    /// Spawn points; every car, regular or boss, appears at one of them picked at random.
    /// </summary>
    public Transform[] car;
    /// <summary>
    /// Regular enemy cars to copy; only the first Car_count_add entries are picked from.
    /// </summary>
    public GameObject[] Enim_car_list;
    /// <summary>
    /// Seconds left until the next regular car.
    /// </summary>
    public float delay;
    /// <summary>
    /// Seconds between regular cars; Start, Car_genrat_Speed and Car_genrat_Speed_normal set it.
    /// </summary>
    public float count;
    /// <summary>
    /// Size of the pick pool in Enim_car_list: 3 plus a level-based step added in Start.
    /// </summary>
    int Car_count_add = 3;
    /// <summary>
    /// True until the boss indicator panel has been shown and hidden again; while it is true the
    /// boss methods show the panel instead of spawning.
    /// </summary>
    bool is_Boss_panel;
    /// <summary>
    /// Static so other scripts can read it; Start clears it and the level 10 boss method sets it.
    /// </summary>
    public static bool Enim_car_move;
    float newcounter;

    void Start()
    {
        is_Boss_panel = true;


        // Levels 6 to 10 spawn every 2 s and all levels above 10 every 1 s; levels below 6 keep
        // the inspector value of count.
        if (MainManue.Sellected_Level >= 6 && MainManue.Sellected_Level <= 10)
        {
            count = 2f;
            print("Level-up 6:     " + count);
        }
        else if (MainManue.Sellected_Level > 10 && MainManue.Sellected_Level <= 35)
        {
            count = 1f;
            print("Level-up 10:     " + count);
        }
        else if (MainManue.Sellected_Level > 35)
        {
            count = 1f;
            print("Level-up 35:     " + count);
        }
        // The restore after a hurdle or oil hit subtracts newcounter, which brings back this
        // interval.
        newcounter = (MainManue.Sellected_Level > 30 ? 2.5f : 2f) - count;

       

        // Each boss method spawns only while its flag is true and clears it after spawning, so
        // raising them all here allows one boss per level load.
        MainManue.Boss_Car_Enabel = true;
        MainManue.Boss_Car_Enabel_2 = true;
        MainManue.Boss_Car_Enabel_3 = true;
        MainManue.Boss_Car_Enabel_4 = true;
        MainManue.Boss_Car_Enabel_5 = true;
        MainManue.Boss_Car_Enabel_6 = true;
        MainManue.Boss_Car_Enabel_7 = true;
        Enim_car_move = false;

        // These ranges do not overlap: level 18 adds 3 for a pool of 6 (indices 0 to 5), levels 36
        // to 50 reach 10, and levels below 6 or above 50 keep 3. Enim_car_list needs at least as
        // many entries as the pool.
        if (MainManue.Sellected_Level >= 6 && MainManue.Sellected_Level <= 10)
        {
            
            Car_count_add = Car_count_add + 1;
            print("cars" + Car_count_add);
        }
        if (MainManue.Sellected_Level > 10 && MainManue.Sellected_Level <= 15)
        {
            Car_count_add = Car_count_add + 2;
            print("cars" + Car_count_add);
           
        }
        if (MainManue.Sellected_Level > 15 && MainManue.Sellected_Level <= 20)
        {
            Car_count_add = Car_count_add + 3;
            print("cars" + Car_count_add);
        }
        if (MainManue.Sellected_Level > 20 && MainManue.Sellected_Level <= 25)
        {
            Car_count_add = Car_count_add + 4;
            print("cars" + Car_count_add);
        }
        if (MainManue.Sellected_Level > 25 && MainManue.Sellected_Level <= 30)
        {
            Car_count_add = Car_count_add + 5;
            print("cars" + Car_count_add);
        }        
        if (MainManue.Sellected_Level > 30 && MainManue.Sellected_Level <= 35)
        {
            Car_count_add = Car_count_add + 6;
            print("cars" + Car_count_add);
        }
        if (MainManue.Sellected_Level > 35 && MainManue.Sellected_Level <= 50)
        {
            Car_count_add = Car_count_add + 7;
            print("cars" + Car_count_add);
        }
    }

    /// <summary>
    /// Shows the boss indicator and hides it 2.3 s later through Boss_car_active, which also clears
    /// is_Boss_panel so the next boss call spawns.
    /// </summary>
    void Bosscar_panel_disable_time()
    {
        GameManager.instance.Boss_car_indicatore_panle();
        this.Invoke("Boss_car_active", 2.3f);
        print("okkk bsss g");
    }
    void Boss_car_active()
    {
        print("Done bsss g");
        GameManager.instance.Boss_indicatore_panel_disable();
        is_Boss_panel = false;
    }
    // a boss car instanutted with level 3rd and 5th there is one Boied LifeBAR with 
    public void Boss_Car_level_3_to_5th()
    {
      
        // The first call shows the indicator and retries in 2.5 s; the panel clears is_Boss_panel
        // at 2.3 s, so the retry 0.2 s later spawns the boss. Clearing Boss_Car_Enabel after the
        // spawn makes every later call fall through, including the retry scheduled just before it;
        // the Big_Boss_1 check also holds off while such a car exists.
        if (MainManue.Boss_Car_Enabel && MainManue.Fill_Enabel && GameObject.FindWithTag("Big_Boss_1") == null)
        {
            if (is_Boss_panel)
            {
                Bosscar_panel_disable_time();
            }
            this.Invoke("Boss_Car_level_3_to_5th", 2.5f);
            if (!is_Boss_panel)
            {
                Instantiate(Resources.Load("enm_car_boos"), car[Random.Range(0, car.Length)].position, new Quaternion(0, 0, 0, 0));
                GameObject.Find("Canvas").GetComponent<Boss_Life_Bar>().RestBoss_Life();

                MainManue.Boss_Car_Enabel = false;

               

            }
        }
    }
    /// <summary>
    /// Same panel-then-retry flow for level 10; it also sets Enim_car_move, and the spawned
    /// enm_car5 copy gets Randmly_mov on, Boss_Car_five_fire off and the Big_Boss_1 tag before the
    /// boss life bar is reset.
    /// </summary>
    public void Boss_Car_level_10th()
    {

         if (MainManue.Boss_Car_Enabel_2 && MainManue.Fill_Enabel && GameObject.Find("enm_car5") == null )
        {

            Enim_car_move = true;

            if (MainManue.Boss_Car_Enabel_2)
            {
                if (is_Boss_panel)
                {
                    Bosscar_panel_disable_time();
                }
                this.Invoke("Boss_Car_level_10th", 2.5f);
                if (!is_Boss_panel)
                {
                    Instantiate(Resources.Load("enm_car5"), car[Random.Range(0, car.Length)].position, new Quaternion(0, 0, 0, 0));

                    // Unity names an instantiated copy after its source with "(Clone)" appended,
                    // which is how these lookups reach the car just spawned.
                    GameObject.Find("enm_car5(Clone)").GetComponent<Randmly_mov>().enabled = true;
                    GameObject.Find("enm_car5(Clone)").GetComponent<Boss_Car_five_fire>().enabled = false;
                    GameObject.Find("enm_car5(Clone)").gameObject.tag = "Big_Boss_1";
                    GameObject.Find("Canvas").GetComponent<Boss_Life_Bar>().RestBoss_Life();
                    MainManue.Boss_Car_Enabel_2 = false;
               
            }
                     
            }
        }
    }
    /// <summary>
    /// Level 15 variant of the same flow, with enm_car6 and Boss_Car_six_fire.
    /// </summary>
    public void Boss_Car_level_15th()
    {

         if (MainManue.Boss_Car_Enabel_3 && MainManue.Fill_Enabel && GameObject.Find("enm_car6") == null )
        {


            if (MainManue.Boss_Car_Enabel_3)
            {
                if (is_Boss_panel)
                {
                    Bosscar_panel_disable_time();
                }
                this.Invoke("Boss_Car_level_15th", 2.5f);
                if (!is_Boss_panel)
                {
                    Instantiate(Resources.Load("enm_car6"), car[Random.Range(0, car.Length)].position, new Quaternion(0, 0, 0, 0));
                    GameObject.Find("enm_car6(Clone)").GetComponent<Randmly_mov>().enabled = true;
                    GameObject.Find("enm_car6(Clone)").GetComponent<Boss_Car_six_fire>().enabled = false;
                    GameObject.Find("enm_car6(Clone)").gameObject.tag = "Big_Boss_1";
                    GameObject.Find("Canvas").GetComponent<Boss_Life_Bar>().RestBoss_Life();
                    MainManue.Boss_Car_Enabel_3 = false;

                }

            }
        }
    }
    public void Boss_Car_level_20th()
    {

        if (MainManue.Boss_Car_Enabel_4 && MainManue.Fill_Enabel && GameObject.Find("enm_car7") == null)
        {


            if (MainManue.Boss_Car_Enabel_4)
            {
                if (is_Boss_panel)
                {
                    Bosscar_panel_disable_time();
                }
                this.Invoke("Boss_Car_level_20th", 2.5f);
                if (!is_Boss_panel)
                {
                    Instantiate(Resources.Load("enm_car7"), car[Random.Range(0, car.Length)].position, new Quaternion(0, 0, 0, 0));
                    GameObject.Find("enm_car7(Clone)").GetComponent<Randmly_mov>().enabled = true;
                    GameObject.Find("enm_car7(Clone)").GetComponent<Boss_Car_Seven_fire>().enabled = false;
                    GameObject.Find("enm_car7(Clone)").gameObject.tag = "Big_Boss_1";

                    print("22 == " + this.gameObject.tag);
                    GameObject.Find("Canvas").GetComponent<Boss_Life_Bar>().RestBoss_Life();

                    MainManue.Boss_Car_Enabel_4 = false;

                }

            }
        }
    }
    public void Boss_Car_level_25th()
    {

        if (MainManue.Boss_Car_Enabel_5 && MainManue.Fill_Enabel && GameObject.Find("enm_car8") == null)
        {


            if (MainManue.Boss_Car_Enabel_5)
            {
                if (is_Boss_panel)
                {
                    Bosscar_panel_disable_time();
                }
                this.Invoke("Boss_Car_level_25th", 2.5f);
                if (!is_Boss_panel)
                {
                    Instantiate(Resources.Load("enm_car8"), car[Random.Range(0, car.Length)].position, new Quaternion(0, 0, 0, 0));
                    GameObject.Find("enm_car8(Clone)").GetComponent<Randmly_mov>().enabled = true;
                    GameObject.Find("enm_car8(Clone)").GetComponent<Boss_Car_Eight_fire>().enabled = false;
                    GameObject.Find("enm_car8(Clone)").gameObject.tag = "Big_Boss_1";
                    GameObject.Find("Canvas").GetComponent<Boss_Life_Bar>().RestBoss_Life();

                    MainManue.Boss_Car_Enabel_5 = false;

                }

            }
        }
    }
    public void Boss_Car_level_30th()
    {

        if (MainManue.Boss_Car_Enabel_6 && MainManue.Fill_Enabel && GameObject.Find("enm_car9") == null)
        {


            if (MainManue.Boss_Car_Enabel_6)
            {
                if (is_Boss_panel)
                {
                    Bosscar_panel_disable_time();
                }
                this.Invoke("Boss_Car_level_30th", 2.5f);
                if (!is_Boss_panel)
                {
                    Instantiate(Resources.Load("enm_car9"), car[Random.Range(0, car.Length)].position, new Quaternion(0, 0, 0, 0));
                    GameObject.Find("enm_car9(Clone)").GetComponent<Randmly_mov>().enabled = true;
                    GameObject.Find("enm_car9(Clone)").GetComponent<Boss_Car_Nine_handel>().enabled = false;
                    GameObject.Find("enm_car9(Clone)").gameObject.tag = "Big_Boss_1";
                    GameObject.Find("Canvas").GetComponent<Boss_Life_Bar>().RestBoss_Life();

                    MainManue.Boss_Car_Enabel_6 = false;

                }

            }
        }
    }
    /// <summary>
    /// Level 35 variant; unlike the others it tags its car Big_Boss_2 and turns off
    /// Boss_car_name_changer.
    /// </summary>
    public void Boss_Car_level_35th()
    {

        if (MainManue.Boss_Car_Enabel_7 && MainManue.Fill_Enabel && GameObject.Find("enm_car10") == null)
        {


            if (MainManue.Boss_Car_Enabel_7)
            {
                if (is_Boss_panel)
                {
                    Bosscar_panel_disable_time();
                }
                this.Invoke("Boss_Car_level_35th", 2.5f);
                if (!is_Boss_panel)
                {
                    Instantiate(Resources.Load("enm_car10"), car[Random.Range(0, car.Length)].position, new Quaternion(0, 0, 0, 0));
                    GameObject.Find("enm_car10(Clone)").GetComponent<Randmly_mov>().enabled = true;
                    GameObject.Find("enm_car10(Clone)").GetComponent<Boss_car_name_changer>().enabled = false;
                    GameObject.Find("enm_car10(Clone)").gameObject.tag = "Big_Boss_2";
                    GameObject.Find("Canvas").GetComponent<Boss_Life_Bar>().RestBoss_Life();

                    MainManue.Boss_Car_Enabel_7 = false;

                }

            }
        }
    }

    /// <summary>
    /// Called on a hurdle or oil hit; picks a shorter interval by level, e.g. level 12 gets 0.9 s
    /// and level 40 gets 0.5 s, while level 0 or below leaves count as it is.
    /// </summary>
    public void Car_genrat_Speed()
    {
        if(MainManue.Sellected_Level>=1 && MainManue.Sellected_Level < 10)
        {
            count = 1f;

        }
        else if (MainManue.Sellected_Level >= 10 && MainManue.Sellected_Level < 15)
        {
            count = 0.9f;

        }
        else if (MainManue.Sellected_Level >= 15 && MainManue.Sellected_Level < 25)
        {
            count = 0.7f;

        }
        else if (MainManue.Sellected_Level >= 25 && MainManue.Sellected_Level < 35)
        {
            count = 0.6f;

        }
        else if (MainManue.Sellected_Level >= 35)
        {
            count = 0.5f;

        }

        // Each hit schedules its own restore: with hits at 0 s and 3 s, the restore at 5 s already
        // ends the second hit's short interval and the one at 8 s sets the same value again.
        Invoke("Car_genrat_Speed_normal", 5f);
    }
    /// <summary>
    /// Worked through: level 20 starts at count 1 with newcounter 1, and 2 − 1 gives back 1; level
    /// 40 starts at 1 with newcounter 1.5, and 2.5 − 1.5 gives 1; levels below 10 are set to 2
    /// whatever Start chose.
    /// </summary>
    void Car_genrat_Speed_normal()
    {
        // Start set newcounter, so levels 10 and above get back their starting interval.
        if(MainManue.Sellected_Level >= 10 && MainManue.Sellected_Level <= 30) { count = 2f - newcounter; 
            print("Normall speed handle "+count); } else if(
            MainManue.Sellected_Level > 30) { count = 2.5f - newcounter;
            print("Normall speed handle " + count); } else { count = 2; print("else speed handle " + count); }

    }

    void Update()
    {
        // delay starts from its inspector value, so the first car appears after that many seconds;
        // a long frame can push it below zero, yet at most one car spawns per frame.
        delay -= Time.deltaTime;


        // LevelBar raises Fill_Enabel when the level bar empties, so no regular cars spawn during
        // a boss fight; GameManager.Start clears it.
        if (delay <= 0f && MainManue.Fill_Enabel == false)
        {

            // Instantiate copies the active state of its source, so every entry is switched on
            // first and the copy starts active.
            for (int a = 0; a < Enim_car_list.Length; a++)
            {
                Enim_car_list[a].SetActive(true);
                

            }
            // Random.Range with int arguments excludes the upper bound: with Car_count_add 5 the
            // index runs from 0 to 4.
            Instantiate(Enim_car_list[Random.Range(0, Car_count_add)], car[Random.Range(0, car.Length)].position, new Quaternion(0, 0f, 0, 0f));
            // The interval is read only here, so a change to count from Car_genrat_Speed takes
            // effect only after the current delay has run out.
            delay = count;
        }

    }


}
