/*
 * Runs the coin shop: each pack button passes a pack id, and the matching amount is added to the
 * coin total saved under "coin" in PlayerPrefs. Update redraws the balance every frame, so the
 * label always matches the stored value.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Shope : MonoBehaviour {
    public  Text txt_Valu;
    public GameObject Coin_box;
    public GameObject Shop_panel;
    public Text Shop_Panel_price_bx;
    /// <summary>
    /// Holds the balance after the last purchase; the stored value is re-read before each addition.
    /// </summary>
    int coinpurchs;
    // Use this for initialization
    void Start () {

        Shop_Panel_price_bx.text = PlayerPrefs.GetInt("coin").ToString();
        coinpurchs = PlayerPrefs.GetInt("coin");
	}
    /// <summary>
    /// An id that matches none of the five packs still plays the click sound but changes no coins.
    /// </summary>
    public void Coin_purchase__method(string coins_buy)

     {
        GameObject.Find("btn_click_1").GetComponent<AudioSource>().Play();
    
        if (coins_buy == "coins_1")

        {

            PlayerPrefs.GetInt("coin");
      
             // A missing key reads as 0; with 250 coins saved, "coins_1" stores 350 and "coins_2"
             // would store 15250.
             coinpurchs = PlayerPrefs.GetInt("coin")+100;

            PlayerPrefs.SetInt("coin", coinpurchs);

            Shop_Panel_price_bx.text = PlayerPrefs.GetInt("coin").ToString();
            print("watch videos");


        }

        else if (coins_buy == "coins_2")

        {

            PlayerPrefs.GetInt("coin");

            coinpurchs = PlayerPrefs.GetInt("coin") + 15000;

            PlayerPrefs.SetInt("coin", coinpurchs);

            Shop_Panel_price_bx.text = PlayerPrefs.GetInt("coin").ToString();
            print("15000");

        }
        else if (coins_buy == "coins_3")

        {

            PlayerPrefs.GetInt("coin");

            coinpurchs = PlayerPrefs.GetInt("coin") + 30000;

            PlayerPrefs.SetInt("coin", coinpurchs);

            Shop_Panel_price_bx.text = PlayerPrefs.GetInt("coin").ToString();
            print("30000");

        }
        else if (coins_buy == "coins_4")

        {

            PlayerPrefs.GetInt("coin");

            coinpurchs = PlayerPrefs.GetInt("coin") + 82500;

            PlayerPrefs.SetInt("coin", coinpurchs);

            Shop_Panel_price_bx.text = PlayerPrefs.GetInt("coin").ToString();
            print("82500");
        }
        else if (coins_buy == "coins_5")

        {

            PlayerPrefs.GetInt("coin");

            coinpurchs = PlayerPrefs.GetInt("coin") + 115000;

            PlayerPrefs.SetInt("coin", coinpurchs);

            Shop_Panel_price_bx.text = PlayerPrefs.GetInt("coin").ToString();
            print("115000");

        }








    }
   
    
        // Update is called once per frame
        void Update () {

        // Keeps the label in step with coins changed anywhere else.
        Shop_Panel_price_bx.text = PlayerPrefs.GetInt("coin").ToString();
    }
}
