using UnityEngine;

/// <summary>
/// While enabled, pulls every object tagged Coin_Collect toward the Player each frame; it is
/// switched on by the magnet pickup in RotationsActive and switches itself off later.
/// </summary>
public class Magnet_coint_get : MonoBehaviour
{
    bool Coin_catch;

    // Use this for initialization
    void Start()
    {
        Coin_catch = true;
    }
    void Disable_scripts()
    {
        gameObject.GetComponent<Magnet_coint_get>().enabled = false;

    }

    // Update is called once per frame
    void Update()
    {
        if (Coin_catch)

        {

            GameObject[] coins = GameObject.FindGameObjectsWithTag("Coin_Collect");

            for (int i = 0; i <= coins.Length - 1; i++)
            {

                if (GameObject.FindGameObjectWithTag("Player") != null) coins[i].transform.position = Vector3.MoveTowards(coins[i].transform.position, GameObject.FindGameObjectWithTag("Player").transform.position, 10 * Time.deltaTime);

            }

            // One switch-off is queued at a time, so the script turns off 15 seconds after it
            // was switched on.
            if (!IsInvoking("Disable_scripts")) Invoke("Disable_scripts", 15f);

        }



    }
}
