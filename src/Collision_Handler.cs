/*
 * Resolves trigger contacts for enemies, bosses and hazards. Player bullets, rockets and lasers
 * damage bosses and enemy cars, raise the stored score and spawn effect, coin and pickup prefabs.
 * Contact with the player either destroys the player's car or just removes this object. A boss
 * whose shared Boss_Life_Bar.life reaches zero goes through Level_comp_lazer. That path, and the
 * third lost player car, both end in DeleteAll, which stops the enemy spawners, clears the
 * remaining enemies and slows time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using Newtonsoft.Json;
using Firebase.Analytics;

public class Collision_Handler : MonoBehaviour
{

    /// <summary>
    /// Scratch copy only; the persisted PlayerPrefs "score" is reread before each increment.
    /// </summary>
    private int score;
    /// <summary>
    /// Static count of player cars lost. The third loss fails the level and resets it to 0.
    /// </summary>
    public static int player_bult_limt;
    /// <summary>
    /// Static, so every boss instance shares one hit count; Start resets it to 0 when a
    /// Big_Boss_1 starts.
    /// </summary>
    static int Boss_fire_count;

    void Start()
    {
        if (this.gameObject.tag == "Big_Boss_1")
        {
            Boss_fire_count = 0;
        }

        // The score label is refreshed only in scenes that contain Player_1, and score_count must
        // then exist.
        if (GameObject.Find("Player_1") != null)
        {
            GameObject.Find("score_count").GetComponent<Text>().text = PlayerPrefs.GetInt("score").ToString();

        }

    }




    /// <summary>
    /// Only one outer branch can run per contact, because it is chosen by the other object's tag;
    /// the inner checks then pick behaviour by this object's tag.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "bullt1")
        {
            if (this.gameObject.tag == "Big_Boss_1")
            {
                GameObject.Find("Canvas").GetComponent<Boss_Life_Bar>().Boss_Life_Counter();
                Boss_fire_count++;
                Instantiate(Resources.Load("Enim_Blast"), transform.position, transform.rotation);
                Instantiate(Resources.Load("enim_blst_new"), transform.position, transform.rotation);
                // Destroy is deferred to the end of the frame, so the 20-hit check below still
                // runs in this call after a zero-life kill.
                if (Boss_Life_Bar.life <= 0)
                {
                    Level_comp_lazer();
                }
                // A Big_Boss_1 dies on its 20th bullet hit even if the life bar has not reached
                // zero.
                if (Boss_fire_count >= 20)
                {
                    if (GameObject.Find("Enim_Laser_fire(Clone)") != null)
                    {
                        print("laser destry:= " + this.gameObject);
                        Destroy(GameObject.Find("Enim_Laser_fire(Clone)"));
                    }
                    Instantiate(Resources.Load("BaseSmoke"), transform.position, transform.rotation);
                    Destroy(this.gameObject);
                    if (GameObject.Find("Enim_Laser_fire(Clone)") != null)
                    {
                        Destroy(GameObject.Find("Enim_Laser_fire(Clone)"));
                    }
                    DeleteAll();
                    GameManager.instance.Level_Com_Panel();
                }

            }
            // Big_Boss_2 has its own life counter and no hit cutoff, although it still advances
            // the shared Boss_fire_count.
            if (this.gameObject.tag == "Big_Boss_2")
            {
                print("Tagg..:  " + this.gameObject.tag);
                GameObject.Find("Canvas").GetComponent<Boss_Life_Bar>().Boss_Life_Counter_big_boss_2();
                Boss_fire_count++;
                Instantiate(Resources.Load("enim_blst_new"), transform.position, transform.rotation);
                if (Boss_Life_Bar.life <= 0)
                {
                    Level_comp_lazer();
                }
            }
            // Every player-bullet contact adds one point, whatever this object is. For example, a
            // stored 41 becomes 42.
            score = PlayerPrefs.GetInt("score");
            score++;
            PlayerPrefs.SetInt("score", score);

            if (this.gameObject.tag == "enim_car_1")
            {
                // Health_Counter lowers the car's health; the HealthBar's nm flag is then read to
                // see whether the car is dead.
                GetComponentInChildren<HealthBar>().Health_Counter();

                Destroy(other.gameObject);
                if (GetComponentInChildren<HealthBar>().nm == true)
                {
                    Instantiate(Resources.Load("Explosion"), transform.position, transform.rotation);
                    Instantiate(Resources.Load("coin_award"), transform.position, transform.rotation);
                    GameObject.Find("Coin_Collect").GetComponent<AudioSource>().Play();
                    // Range with ints excludes 15, giving values 0 to 14, so a magnet and a bomb
                    // each drop with a chance of 1 in 15 and never together.
                    var r = UnityEngine.Random.Range(0, 15);
                    if (r == 4)
                    {
                        Instantiate(Resources.Load("magnate"), transform.position, transform.rotation);
                    }
                    if (r == 1)
                    {
                        Instantiate(Resources.Load("bomb"), transform.position, transform.rotation);
                    }

                    // The flag is cleared before the car is destroyed, so the HealthBar is not
                    // left marked dead.
                    GetComponentInChildren<HealthBar>().nm = false;
                    GameObject.Find("score_count").GetComponent<Text>().text = PlayerPrefs.GetInt("score").ToString();

                    Destroy(this.gameObject);

                    Coin_Colllecter_Called();

                }
            }

        }


        if (other.gameObject.tag == "Player")
        {
            if (this.gameObject.tag == "Enim_Boss_Fire")
            {
                Destroy(this.gameObject);
            }
            // A rocket only logs here and then falls through to the shared damage block below; the
            // laser instead fails the level at once.
            if (this.gameObject.tag == "Enim_Rocket")
            {
                print(this.gameObject.tag);
            }
            else if (this.gameObject.tag == "Enim_Laser_fire")
            {
                Instantiate(Resources.Load("Explosion"), transform.position, transform.rotation);
                test_drag.Laser_bult = false;
                Destroy(other.gameObject);
                GameObject.Find("Life_Palyer_items").SetActive(false);
                GameObject.Find("gam_over").GetComponent<AudioSource>().Play();
                GameManager.instance.Level_Failed_Panel();
                print("Enim Laser...=====================" + this.gameObject.tag);
            }

            if (this.gameObject.tag != null)
            {

                // While the player's health shield is off, contact kills the player's car;
                // otherwise, and for the laser that has already failed the level, only this
                // object is removed.
                if (GameManager.instance.isHealthEnable == false && this.gameObject.tag != "Enim_Laser_fire")
                {
                    print("###DAMAGE  ==");
                    Destroy(this.gameObject);

                    Instantiate(Resources.Load("Explosion"), transform.position, transform.rotation);
                    // Effects spawn at this object's position, which stays valid because Destroy
                    // is deferred.
                    Instantiate(Resources.Load("player_strik"), transform.position, transform.rotation);
                    Destroy(other.gameObject);

                    print("player_destroyed");
                    // The lost car is replaced and the health period is restarted before the loss
                    // is counted.
                    GameManager.instance.Player_car_genrt();
                    GameManager.instance.PlayerHealthTime();
                    player_bult_limt++;
                    // FindWithTag returns a single object, so only one Enim_Bult_1 is removed per
                    // hit.
                    Destroy(GameObject.FindWithTag("Enim_Bult_1"));
                    Player_life_handler.instance.Player_Life_Handler();
                    // Example: two earlier losses leave the counter at 2, so this hit makes it 3
                    // and fails the level.
                    if (player_bult_limt >= 3)
                    {
                        Instantiate(Resources.Load("Explosion"), transform.position, transform.rotation);
                        test_drag.Laser_bult = false;
                        Destroy(other.gameObject);

                        GameObject.Find("gam_over").GetComponent<AudioSource>().Play();
                        GameManager.instance.Level_Failed_Panel();
                        DeleteAll();
                        player_bult_limt = 0;
                    }
                }
                else
                {
                    print("###IGNORE  ==");
                    Destroy(this.gameObject);
                    Instantiate(Resources.Load("Player_bllast"), transform.position, transform.rotation);
                    // Both objects need a BoxCollider here; collisions between this pair are then
                    // ignored until this object is destroyed.
                    Physics.IgnoreCollision(this.gameObject.GetComponent<BoxCollider>(), other.gameObject.GetComponent<BoxCollider>());
                }
            }


        }

        // Rocket hits call Boss_Life_Counter for both boss tags, the same counter that Big_Boss_1
        // bullet hits use.
        if (other.gameObject.tag == "Rocket_Lanch")
        {
            Instantiate(Resources.Load("Explosion"), transform.position, transform.rotation);
            Instantiate(Resources.Load("coin_award"), transform.position, transform.rotation);
            GameObject.Find("Coin_Collect").GetComponent<AudioSource>().Play();
            Destroy(other.gameObject);
            if (this.gameObject.tag == "Big_Boss_1" || this.gameObject.tag == "Big_Boss_2")
            {
                GameObject.Find("Canvas").GetComponent<Boss_Life_Bar>().Boss_Life_Counter();
                if (Boss_Life_Bar.life <= 0)
                {
                    Level_comp_lazer();
                }
            }
            else
            {
                print("notactive_boos bar");
                // A non-boss target dies in a single rocket hit and may advance the level bar.
                Remain_Life_bar_counter();
                Destroy(this.gameObject);

            }




        }

        // Unlike the rocket, the laser projectile is not destroyed on contact, so it can go on to
        // hit further targets.
        if (other.gameObject.tag == "Laser_Lanch")
        {
            Instantiate(Resources.Load("Explosion"), transform.position, transform.rotation);
            Instantiate(Resources.Load("coin_award"), transform.position, transform.rotation);
            GameObject.Find("Coin_Collect").GetComponent<AudioSource>().Play();
            if (this.gameObject.tag == "Big_Boss_1" || this.gameObject.tag == "Big_Boss_2")
            {
                GameObject.Find("Canvas").GetComponent<Boss_Life_Bar>().Lazer_usag();
                if (Boss_Life_Bar.life <= 0)
                {
                    Level_comp_lazer();
                }
            }
            else
            {
                print("notactive_boos bar");
                Remain_Life_bar_counter();
                Destroy(this.gameObject);
            }
            print("enimy_fired");

        }
    }

    void Coin_Colllecter_Called()
    {
        // The presence check looks for Level_bar, but the controller is taken from level_crcl, so
        // both objects must exist together.
        if (GameObject.Find("Level_bar") != null)
        {
            GameObject.Find("level_crcl").GetComponent<LevelBar>().Level_Bar_Controller();
        }

    }


    /// <summary>
    /// Removes only the spawner components from enimeys_Car_items and Road_errow, leaving those
    /// objects in the scene, and destroys all enemy rockets.
    /// </summary>
    public void DeleteAll()
    {
        Destroy(GameObject.Find("enimeys_Car_items").GetComponent<Enmiys_Car>());
        Destroy(GameObject.Find("Road_errow").GetComponent<Road_Eroow>());
        GameObject[] rockets = GameObject.FindGameObjectsWithTag("Enim_Rocket");
        for (int i = 0; i < rockets.Length; ++i)
        {
            Destroy(rockets[i]);
        }
        // Either the first Big_Boss_1 or all enemy cars are removed, not both.
        if (GameObject.FindWithTag("Big_Boss_1") != null)
        {
            Destroy(GameObject.FindWithTag("Big_Boss_1"));
            print("bossssssssss");
        }
        else
        {
            GameObject[] cars = GameObject.FindGameObjectsWithTag("enim_car_1");
            for (int i = 0; i < cars.Length; ++i)
            {
                Destroy(cars[i]);
            }
        }
        // The scale is set to a tenth rather than zero, so the game keeps running slowly behind
        // the end panel.
        Time.timeScale = 0.1F;
    }
    /// <summary>
    /// Shared boss death used by bullets, rockets and lasers once life reaches zero: the enemy
    /// laser is cleared, effects spawn, the boss and the enemy spawners are removed, and the
    /// level-complete panel opens.
    /// </summary>
    void Level_comp_lazer()
    {
        if (GameObject.Find("Enim_Laser_fire(Clone)") != null)
        {
            print("laser destry:= " + this.gameObject);
            Destroy(GameObject.Find("Enim_Laser_fire(Clone)"));
        }
        Instantiate(Resources.Load("boss_partcl_blst"), transform.position, transform.rotation);
        Instantiate(Resources.Load("BaseSmoke"), transform.position, transform.rotation);
        Destroy(this.gameObject);

        if (GameObject.Find("Enim_Laser_fire(Clone)") != null)
        {
            Destroy(GameObject.Find("Enim_Laser_fire(Clone)"));
        }
        DeleteAll();
        GameManager.instance.Level_Com_Panel();
    }

    /// <summary>
    /// Only enemy cars advance the level bar when killed by a rocket or laser, and only while the
    /// bar shows.
    /// </summary>
    void Remain_Life_bar_counter()
    {
        if (this.gameObject.tag == "enim_car_1" && GameObject.Find("level_crcl") != null)
        {
            GameObject.Find("level_crcl").GetComponent<LevelBar>().Level_Bar_Controller();
        }
    }
}
