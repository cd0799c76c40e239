/*
 * Runs a shop menu in which coins stored in PlayerPrefs buy one of five cars and, for each car, a
 * two-bullet or three-bullet upgrade. Button handlers switch which UI panels are active and play a
 * click sound from a scene object named btn_click_1. Each purchase method maps an exact price to
 * an index from 1 to 5. It deducts coins only the first time, by flipping a 0/1 ownership key, and
 * then stores the choice in a static field and opens the selected panel. Start seeds the ownership
 * keys with 0 and registers the instance. Update redraws the coin count from PlayerPrefs every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shope_Car_Handler : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance whose Start runs; later instances leave it unchanged, and it stays
    /// null until some Start has run.
    /// </summary>
    public static Shope_Car_Handler instance;


    /// <summary>
    /// Index from 1 to 5 of the chosen car, written by Coin_Compaire only when the balance covers
    /// the price; static, so it keeps its value across scene loads.
    /// </summary>
    public static int Sellected_car;
    /// <summary>
    /// Index from 1 to 5 chosen through Bullts_Upgradation_with_car; a failed attempt leaves the
    /// last value in place.
    /// </summary>
    public static int Sellected_two_bullt_with_car;
    /// <summary>
    /// Coin balance label, rewritten every frame by Update, so writes made elsewhere last only
    /// until the next frame.
    /// </summary>
    public Text txt_ref;

    /// <summary>
    /// Index from 1 to 5 chosen through Coin_For_Three_Bullts, under the same coin check as the
    /// two-bullet index.
    /// </summary>
    public static int Sellected_three_bullt_with_car;

    /// <summary>
    /// Each navigation handler turns on or off only the panels it names and leaves the others as
    /// they were.
    /// </summary>
    public GameObject Two_Bullt, Three_Bulllt, Buy_Car_Panel, Main_Panel;


    /// <summary>
    /// Set to true on every Start and to false by any successful two-bullet or three-bullet
    /// selection in this class.
    /// </summary>
    public static bool Two_Bullt_Purchased;
    public GameObject Shop_panel;

    /// <summary>
    /// Last price passed to Coin_Compaire, stored before any coin check, so it holds the requested
    /// price even when the car was not bought.
    /// </summary>
    public static int _Coin_Prices_Sellected;
    public GameObject Sellected_panel;

    public GameObject Rewarded_panel;
    /// <summary>
    /// Scratch value for the balance after a deduction, reused by every purchase branch.
    /// </summary>
    int Remain_coins;
    void Start()
    {
        // Shows the stored balance at once, before the first Update.
        txt_ref.text = PlayerPrefs.GetInt("coin").ToString();

        // Seeds each car's three-bullet ownership key (for example CAR_3_B_3_3 for car 3) with 0,
        // meaning not owned, only when the key is absent, so saved purchases survive restarts.
        for (int i = 1; i <= 5; i++)
        {
            if (!PlayerPrefs.HasKey("CAR_" + i + "_B_3_" + i))
            {
                PlayerPrefs.SetInt("CAR_" + i + "_B_3_" + i, 0);
            }
        }
        // Same seeding for the two-bullet keys, named CAR_i_B_2_i.
        for (int i = 1; i <= 5; i++)
        {
            if (!PlayerPrefs.HasKey("CAR_" + i + "_B_2_" + i))
            {
                PlayerPrefs.SetInt("CAR_" + i + "_B_2_" + i, 0);
            }
        }
        // Same seeding for the car keys CAR_1 to CAR_5.
        for (int i = 1; i <= 5; i++)
        {
            if (!PlayerPrefs.HasKey("CAR_" + i))
            {
                PlayerPrefs.SetInt("CAR_" + i, 0);
            }
        }


        // Reset on every load of this component, whatever ownership is saved.
        Two_Bullt_Purchased = true;
        if (instance == null)
        {

            instance = this;
        }

    }

    public void Upgrade_Bulllts()
    {
        // Needs a scene object named btn_click_1 with an AudioSource; if it is missing, this line
        // throws and the panel switch below never runs.
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();
        print("two bullt upgrdaition level");
        Main_Panel.SetActive(false);
        Two_Bullt.SetActive(true);
    }
    /// <summary>
    /// Opens the same two-bullet panel as Upgrade_Bulllts, but from the car-buying panel instead of
    /// the main panel.
    /// </summary>
    public void Upgrade_Two_Bulllt()
    {
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();
        print("two bullt upgrdaition level");
        Buy_Car_Panel.SetActive(false);
        Two_Bullt.SetActive(true);

    }
    public void Upgrade_Three_Bullt()
    {
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();
        Main_Panel.SetActive(false);
        Three_Bulllt.SetActive(true);
    }

    public void Back_level_sellection()
    {
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();
        Main_Panel.SetActive(true);
        Sellected_panel.SetActive(false);
    }
    public void ReversMain_panel()
    {
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();
        Buy_Car_Panel.SetActive(false);
        Main_Panel.SetActive(true);
    }

    public void ReversBuy_panel()
    {
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();
        Buy_Car_Panel.SetActive(true);
        Two_Bullt.SetActive(false);

    }
    /// <summary>
    /// Always returns to the car-buying panel, even though Upgrade_Three_Bullt opens the
    /// three-bullet panel from the main panel.
    /// </summary>
    public void ReversBuy_frm_bullt_three_panel()
    {
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();
        Buy_Car_Panel.SetActive(true);
        Three_Bulllt.SetActive(false);
    }

    /// <summary>
    /// Polls PlayerPrefs every frame, so coin changes made by any code, such as rewards or the
    /// shop, appear without an explicit refresh.
    /// </summary>
    void Update()
    {
        txt_ref.text = PlayerPrefs.GetInt("coin").ToString();

    }
    /// <summary>
    /// Unlike most handlers, this one plays no click sound.
    /// </summary>
    public void Gift_btn()
    {

        Rewarded_panel.SetActive(true);
        Main_Panel.SetActive(false);

    }
    public void buy_Car_method()
    {
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();
        Buy_Car_Panel.SetActive(true);
        Main_Panel.SetActive(false);
    }
    //////////////////////////////
    /// Threebullts get the coins to unlock
    public void Coin_For_Three_Bullts(int _for_three_bult)
    {

        // The argument must equal one of five prices: 10000, 25000, 45000, 70000 and 95000 map to
        // car indices 1 to 5 and to the keys CAR_i_B_3_i.
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();

        // A short balance opens the shop, and the matching branch below then fails its own check,
        // so nothing is selected.
        if (PlayerPrefs.GetInt("coin") < _for_three_bult)
        {

            Shop_panel.SetActive(true);

        }

        if (_for_three_bult == 10000)
        {
            if (PlayerPrefs.GetInt("coin") >= _for_three_bult)
            {
                // Deducts only when the item is not yet owned. Example: with 12000 coins and the
                // key at 0, the balance drops to 2000 and the key becomes 1; a later call with
                // 2000 coins fails the check above and opens the shop instead of reselecting.
                if (PlayerPrefs.GetInt("CAR_1_B_3_1") == 0)
                {
                    Remain_coins = PlayerPrefs.GetInt("coin") - 10000;
                    PlayerPrefs.SetInt("coin", Remain_coins);
                    txt_ref.text = Remain_coins.ToString();
                    PlayerPrefs.SetInt("CAR_1_B_3_1", 1);
                    print("Buy.car......1   ");
                }
                print("Remaing-coins" + txt_ref.text);
                print("CAR_1_B_3_1  " + PlayerPrefs.GetInt("CAR_1_B_3_1"));

                // Reached whether the item was just bought or already owned, so reselecting an
                // owned item costs nothing as long as the balance still covers the price.
                Sellected_panel.SetActive(true);
                Three_Bulllt.SetActive(false);
                Two_Bullt_Purchased = false;
                Sellected_three_bullt_with_car = 1;
            }
        }
        else if (_for_three_bult == 25000)
        {
            if (PlayerPrefs.GetInt("coin") >= _for_three_bult)
            {
                if (PlayerPrefs.GetInt("CAR_2_B_3_2") == 0)
                {
                    Remain_coins = PlayerPrefs.GetInt("coin") - 25000;
                    PlayerPrefs.SetInt("coin", Remain_coins);
                    txt_ref.text = Remain_coins.ToString();
                    PlayerPrefs.SetInt("CAR_2_B_3_2", 1);
                    print("Buy.car......2   ");

                }

                Sellected_panel.SetActive(true);
                Three_Bulllt.SetActive(false);
                print("CAR_2_B_3_2   ");
                Sellected_three_bullt_with_car = 2;
                Two_Bullt_Purchased = false;
            }
        }
        else if (_for_three_bult == 45000)
        {
            if (PlayerPrefs.GetInt("coin") >= _for_three_bult)
            {
                if (PlayerPrefs.GetInt("CAR_3_B_3_3") == 0)
                {
                    Remain_coins = PlayerPrefs.GetInt("coin") - 45000;
                    PlayerPrefs.SetInt("coin", Remain_coins);
                    txt_ref.text = Remain_coins.ToString();
                    PlayerPrefs.SetInt("CAR_3_B_3_3", 1);
                    print("Buy.car......3   ");

                }
                print("CAR_3_B_3_3   ");
                Sellected_panel.SetActive(true);
                Three_Bulllt.SetActive(false);
                Sellected_three_bullt_with_car = 3;
                Two_Bullt_Purchased = false;
            }
        }
        else if (_for_three_bult == 70000)
        {
            if (PlayerPrefs.GetInt("coin") >= _for_three_bult)
            {
                if (PlayerPrefs.GetInt("CAR_4_B_3_4") == 0)
                {
                    Remain_coins = PlayerPrefs.GetInt("coin") - 70000;
                    PlayerPrefs.SetInt("coin", Remain_coins);
                    txt_ref.text = Remain_coins.ToString();
                    PlayerPrefs.SetInt("CAR_4_B_3_4", 1);
                    print("Buy.car......4   ");


                }
                print("CAR_4_B_3_4  ");
                Sellected_panel.SetActive(true);
                Three_Bulllt.SetActive(false);
                Sellected_three_bullt_with_car = 4;
                Two_Bullt_Purchased = false;
            }
        }
        else if (_for_three_bult == 95000)
        {
            if (PlayerPrefs.GetInt("coin") >= _for_three_bult)
            {
                if (PlayerPrefs.GetInt("CAR_5_B_3_5") == 0)
                {
                    Remain_coins = PlayerPrefs.GetInt("coin") - 95000;
                    PlayerPrefs.SetInt("coin", Remain_coins);
                    txt_ref.text = Remain_coins.ToString();
                    PlayerPrefs.SetInt("CAR_5_B_3_5", 1);
                    print("Buy.car......5   ");

                }

                Sellected_panel.SetActive(true);
                Three_Bulllt.SetActive(false);
                print("CAR_5_B_3_5   ");
                Sellected_three_bullt_with_car = 5;
                Two_Bullt_Purchased = false;

            }
        }

        else
        {
            // Any price outside the five values lands here and changes no state, though the shop
            // may already have opened above.
            print("purcahse panel acive here");
        }
    }
    /// <summary>
    /// //////Two bullt upgradayion with coins//////////  
    /// </summary>
    public void Bullts_Upgradation_with_car(int Bullt_Car)
    {
        // Follows the same flow as Coin_For_Three_Bullts for the two-bullet upgrade: prices 5000,
        // 20000, 40000, 65000 and 90000 map to indices 1 to 5 and to the keys CAR_i_B_2_i.
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();
        print("am ok" + Bullt_Car);
        // Opens the shop for any price above the balance, including prices that match no branch
        // below.
        if (PlayerPrefs.GetInt("coin") < Bullt_Car)
        {
            print("u can buy coins ");
            Shop_panel.SetActive(true);

        }

        if (Bullt_Car == 5000)
        {
            if (PlayerPrefs.GetInt("coin") >= Bullt_Car)
            {
                if (PlayerPrefs.GetInt("CAR_1_B_2_1") == 0)
                {
                    // Example: with 7500 coins, this leaves 2500 and sets CAR_1_B_2_1 to 1.
                    Remain_coins = PlayerPrefs.GetInt("coin") - 5000;
                    PlayerPrefs.SetInt("coin", Remain_coins);
                    txt_ref.text = Remain_coins.ToString();
                    PlayerPrefs.SetInt("CAR_1_B_2_1", 1);
                    print("buy .CAR_1_B_2_1 ");

                }
                print("CAR_1_B_2_1");
                Sellected_panel.SetActive(true);
                Two_Bullt.SetActive(false);
                // Clears the flag that Start set, just as the three-bullet path does.
                Two_Bullt_Purchased = false;
                Sellected_two_bullt_with_car = 1;

            }
        }

        else if (Bullt_Car == 20000)
        {
            if (PlayerPrefs.GetInt("coin") >= Bullt_Car)
            {
                if (PlayerPrefs.GetInt("CAR_2_B_2_2") == 0)
                {
                    Remain_coins = PlayerPrefs.GetInt("coin") - 20000;
                    PlayerPrefs.SetInt("coin", Remain_coins);
                    txt_ref.text = Remain_coins.ToString();
                    PlayerPrefs.SetInt("CAR_2_B_2_2", 1);
                    print("buy .CAR_2_B_2_2 ");

                }
                print("CAR_2_B_2_2");
                Sellected_panel.SetActive(true);
                Two_Bullt.SetActive(false);
                Two_Bullt_Purchased = false;
                Sellected_two_bullt_with_car = 2;


            }
        }

        else if (Bullt_Car == 40000)
        {
            if (PlayerPrefs.GetInt("coin") >= Bullt_Car)
            {
                if (PlayerPrefs.GetInt("CAR_3_B_2_3") == 0)
                {
                    Remain_coins = PlayerPrefs.GetInt("coin") - 40000;
                    PlayerPrefs.SetInt("coin", Remain_coins);
                    txt_ref.text = Remain_coins.ToString();
                    PlayerPrefs.SetInt("CAR_3_B_2_3", 1);
                    print("buy .CAR_3_B_2_3 ");

                }
                print("CAR_3_B_2_3");
                Two_Bullt_Purchased = false;
                Sellected_panel.SetActive(true);
                Two_Bullt.SetActive(false);
                Sellected_two_bullt_with_car = 3;

            }
        }

        else if (Bullt_Car == 65000)
        {
            if (PlayerPrefs.GetInt("coin") >= Bullt_Car)
            {
                if (PlayerPrefs.GetInt("CAR_4_B_2_4") == 0)
                {
                    Remain_coins = PlayerPrefs.GetInt("coin") - 65000;
                    PlayerPrefs.SetInt("coin", Remain_coins);
                    txt_ref.text = Remain_coins.ToString();
                    PlayerPrefs.SetInt("CAR_4_B_2_4", 1);
                    print("buy .CAR_4_B_2_4 ");

                }
                print("CAR_4_B_2_4:   ");
                Sellected_panel.SetActive(true);
                Two_Bullt.SetActive(false);
                Two_Bullt_Purchased = false;
                Sellected_two_bullt_with_car = 4;

            }
        }

        else if (Bullt_Car == 90000)
        {
            if (PlayerPrefs.GetInt("coin") >= Bullt_Car)
            {
                if (PlayerPrefs.GetInt("CAR_5_B_2_5") == 0)
                {
                    Remain_coins = PlayerPrefs.GetInt("coin") - 90000;
                    PlayerPrefs.SetInt("coin", Remain_coins);
                    txt_ref.text = Remain_coins.ToString();
                    PlayerPrefs.SetInt("CAR_5_B_2_5", 1);
                    print("buy .CAR_5_B_2_5 ");

                }
                print("CAR_5_B_2_5:   ");
                Two_Bullt_Purchased = false;
                Sellected_panel.SetActive(true);
                Two_Bullt.SetActive(false);
                Sellected_two_bullt_with_car = 5;

            }
        }
        else
        {
            print("purcahse panel acive here");
        }

    }


    ////////////car buy   ////////
    public void Coin_Compaire(int _Price)
    {
        // Prices 1, 15000, 35000, 60000 and 85000 map to CAR_1 through CAR_5 and to Sellected_car
        // 1 to 5; any other price changes only the stored price and possibly the shop panel.
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();
        _Coin_Prices_Sellected = _Price;
        print("car buy now");
        // Price 1 never opens the shop; with a balance of 0 it only logs, and the car-1 branch
        // below also does nothing.
        if (PlayerPrefs.GetInt("coin") < _Price)
        {
            if (_Price == 1)
            {
                print("bydefault car");

            }
            else
            {
                Shop_panel.SetActive(true);
            }

        }





        if (_Price == 1)
        {
            if (PlayerPrefs.GetInt("coin") >= _Price)
            {
                if (PlayerPrefs.GetInt("CAR_1") == 0)
                {
                    // Car 1 costs nothing: the balance is read and written back unchanged.
                    Remain_coins = PlayerPrefs.GetInt("coin");
                    PlayerPrefs.SetInt("coin", Remain_coins);
                    txt_ref.text = Remain_coins.ToString();
                    PlayerPrefs.SetInt("CAR_1", 1);
                    print("CAR_Buy" + PlayerPrefs.GetInt("CAR_1"));


                }
                print("CAR_1" + _Price);

                Sellected_panel.SetActive(true);
                Buy_Car_Panel.SetActive(false);
                // Unlike the bullet paths, this leaves Two_Bullt_Purchased untouched.
                Sellected_car = 1;
            }
        }
        else if (_Price == 15000)
        {
            if (PlayerPrefs.GetInt("coin") >= _Price)
            {

                if (PlayerPrefs.GetInt("CAR_2") == 0)
                {
                    // Example: with 40000 coins and CAR_2 at 0, the balance becomes 25000 and
                    // CAR_2 becomes 1.
                    Remain_coins = PlayerPrefs.GetInt("coin") - 15000;
                    PlayerPrefs.SetInt("coin", Remain_coins);
                    txt_ref.text = Remain_coins.ToString();
                    PlayerPrefs.SetInt("CAR_2", 1);
                    print("CAR_2_Buy" + PlayerPrefs.GetInt("CAR_2"));


                }
                print("CAR_2" + _Price);
                Sellected_panel.SetActive(true);
                Buy_Car_Panel.SetActive(false);
                Sellected_car = 2;


            }
        }

        else if (_Price == 35000)
        {
            if (PlayerPrefs.GetInt("coin") >= _Price)
            {

                if (PlayerPrefs.GetInt("CAR_3") == 0)
                {
                    Remain_coins = PlayerPrefs.GetInt("coin") - 35000;
                    PlayerPrefs.SetInt("coin", Remain_coins);
                    txt_ref.text = Remain_coins.ToString();

                    PlayerPrefs.SetInt("CAR_3", 1);
                    print("CAR_3_Buy" + PlayerPrefs.GetInt("CAR_3"));


                }
                print("CAR_3" + _Price);

                Sellected_panel.SetActive(true);
                Buy_Car_Panel.SetActive(false);
                Sellected_car = 3;


            }
        }

        else if (_Price == 60000)
        {
            if (PlayerPrefs.GetInt("coin") >= _Price)
            {

                if (PlayerPrefs.GetInt("CAR_4") == 0)
                {

                    Remain_coins = PlayerPrefs.GetInt("coin") - 60000;
                    PlayerPrefs.SetInt("coin", Remain_coins);
                    txt_ref.text = Remain_coins.ToString();

                    PlayerPrefs.SetInt("CAR_4", 1);

                    print("CAR_4_Buy" + PlayerPrefs.GetInt("CAR_4"));


                }

                print("CAR_4" + _Price);

                Sellected_panel.SetActive(true);
                Buy_Car_Panel.SetActive(false);
                Sellected_car = 4;


            }
        }

        else if (_Price == 85000)
        {
            print("last car" + _Price);
            if (PlayerPrefs.GetInt("coin") >= _Price)
            {

                if (PlayerPrefs.GetInt("CAR_5") == 0)
                {
                    Remain_coins = PlayerPrefs.GetInt("coin") - 85000;
                    PlayerPrefs.SetInt("coin", Remain_coins);
                    txt_ref.text = Remain_coins.ToString();

                    PlayerPrefs.SetInt("CAR_5", 1);
                    print("CAR_5_Buy" + PlayerPrefs.GetInt("CAR_5"));


                }

                print("CAR_5" + _Price);

                Sellected_panel.SetActive(true);
                Buy_Car_Panel.SetActive(false);
                Sellected_car = 5;


            }
        }

    }
     /// <summary>
     /// Closes the reward panel without granting coins and without a click sound.
     /// </summary>
     public void Cancel_rewarded_panel(){
                Rewarded_panel.SetActive(false);
                Main_Panel.SetActive(true);
            }
    /// <summary>
    /// Hides the four purchase and reward panels and shows the main panel; Sellected_panel and
    /// Shop_panel keep their current state.
    /// </summary>
    public void Back_to_home()
    {
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();
        Buy_Car_Panel.SetActive(false);
        Rewarded_panel.SetActive(false);
        Two_Bullt.SetActive(false);
        Three_Bulllt.SetActive(false);
        Main_Panel.SetActive(true);
    }
    public void Rewarded_Claim()
    {


        // The countreward value picks the bonus: 1 adds 3000, 2 adds 5000, 3 adds 7000 and 4 adds
        // 9000. Any other value, including a missing key (read as 0), adds nothing. The key is not
        // changed here, so at most one of these ifs matches.
        if (PlayerPrefs.GetInt("countreward") == 1)
        {

            // Example: 1200 coins on day 1 become 4200.
            int total_coins = PlayerPrefs.GetInt("coin") + 3000;
            PlayerPrefs.SetInt("coin", total_coins);
            txt_ref.text = PlayerPrefs.GetInt("coin").ToString();
            print("Reward aded.....DAY.1   ");
        }
        if (PlayerPrefs.GetInt("countreward") == 2)
        {

            int total_coins = PlayerPrefs.GetInt("coin") + 5000;
            PlayerPrefs.SetInt("coin", total_coins);
            txt_ref.text = PlayerPrefs.GetInt("coin").ToString();
            print("Reward aded.....DAY.2   ");
        }

        if (PlayerPrefs.GetInt("countreward") == 3)
        {

            int total_coins = PlayerPrefs.GetInt("coin") + 7000;
            PlayerPrefs.SetInt("coin", total_coins);
            txt_ref.text = PlayerPrefs.GetInt("coin").ToString();
            print("Reward aded.....DAY.3   ");
        }

        if (PlayerPrefs.GetInt("countreward") == 4)
        {

            int total_coins = PlayerPrefs.GetInt("coin") + 9000;
            PlayerPrefs.SetInt("coin", total_coins);
            txt_ref.text = PlayerPrefs.GetInt("coin").ToString();
            print("Reward aded.....DAY.4   ");

        }



        // The sound plays after the reward, so if btn_click_1 is missing, this throws after the
        // coins are already saved and the panels stay as they were.
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();


        Rewarded_panel.SetActive(false);
        Main_Panel.SetActive(true);
    }
    /// <summary>
    /// Returns from the shop to the main panel, whichever panel opened the shop.
    /// </summary>
    public void Back_btn_shop()
    {
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();
        Shop_panel.SetActive(false);
        Main_Panel.SetActive(true);
    }

    /// <summary>
    /// Tags call_shope_1, call_shope_3 and call_shope_4 open the shop over the selected panel, and
    /// call_shope_2 opens it over the car-buying panel; any other string only plays the click
    /// sound.
    /// </summary>
    public void Shop_mini_btn(string Callmin_btn)
    {
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();
        if (Callmin_btn == "call_shope_1")
        {
            Shop_panel.SetActive(true);
            Sellected_panel.SetActive(false);
        }
        if (Callmin_btn == "call_shope_2")
        {
            Shop_panel.SetActive(true);
            Buy_Car_Panel.SetActive(false);
        }
        if (Callmin_btn == "call_shope_3")
        {
            Shop_panel.SetActive(true);
            Sellected_panel.SetActive(false);
        }
        if (Callmin_btn == "call_shope_4")
        {
            Shop_panel.SetActive(true);
            Sellected_panel.SetActive(false);
        }
    }
}
