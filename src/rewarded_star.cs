/*
 * Sprays coins out of the reward box chosen by "countreward", one per frame at most, while it is
 * enabled. After a short delay it spawns a coin and plays the box's particle effect. It then turns
 * itself off and re-enables the claim button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class rewarded_star : MonoBehaviour
{

    

    int Coin_limt;
    // Use this for initialization
    void Start()
    {
        // Start runs only the first time the component is enabled, before its first Update, so
        // this enables the claim button only on that first run.
        GameObject.Find("Claim_btn").GetComponent<Button>().enabled = true;
    }
    public void Reset_Coin_limt()
    {
       
    }

    float time_dely = 0.2f;

    // Update is called once per frame
    void Update()
    {
        time_dely -= Time.deltaTime;
        // The first coin waits 0.2 seconds; after that the 0.01-second delay is shorter than most
        // frames, so a coin spawns on nearly every frame.
        if (Coin_limt < 50 && time_dely <= 0)
        {
            Instantiate(Resources.Load("coin_prefab"), GameObject.Find("coin_pos_" + PlayerPrefs.GetInt("countreward")).transform.position, transform.rotation);

            GameObject.Find("box_particle_" + PlayerPrefs.GetInt("countreward")).GetComponent<ParticleSystem>().Play();

            time_dely = 0.01f;
            Coin_limt++;
            print(time_dely);
        }


        // The counter reaches 49 right after the 49th coin, so each run spawns 49 coins and then
        // resets the counter for the next claim.
        if (Coin_limt == 49)
        {

            GameObject.Find("Canvas").GetComponent<rewarded_star>().enabled = false;
            GameObject.Find("Claim_btn").GetComponent<Button>().enabled = true;
            Coin_limt = 0;


        }






    }

}
