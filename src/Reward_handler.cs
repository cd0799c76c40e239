/*
 * Opens the reward box whose number is saved under "countreward": it swaps that box's off image
 * for its on image, turns on the rewarded_star script on the Canvas to spray coins, and disables
 * the claim button until rewarded_star enables it again.
 */
using UnityEngine;
using UnityEngine.UI;
public class Reward_handler : MonoBehaviour
{
    public static Reward_handler instance;
    // Use this for initialization
    void Start()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    public void Reward_bx_on_off()
    {
        GameObject.Find("reward_on_" + PlayerPrefs.GetInt("countreward")).GetComponent<Image>().enabled = true;
        GameObject.Find("reward_off_" + PlayerPrefs.GetInt("countreward")).GetComponent<Image>().enabled = false;
        GameObject.Find("Canvas").GetComponent<rewarded_star>().enabled = true;
        GameObject.Find("Claim_btn").GetComponent<Button>().enabled = false;
        print("reward_on_" + PlayerPrefs.GetInt("countreward"));
    }
    void Dstry_pos()
    {

    }
    // Update is called once per frame
    void Update()
    {

    }
}
