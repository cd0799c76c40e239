using UnityEngine;
using UnityEngine.UI;


public class Daily_Base_Reward : MonoBehaviour
{
    double temptime;
    int day;
    // Use this for initialization
    void Start()
    {
        if (!PlayerPrefs.HasKey("Time"))
        {
            // The first launch stores the clock's seconds as the start of the reward period.
            PlayerPrefs.SetInt("Time", (int)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds());
        }

        if (!PlayerPrefs.HasKey("countreward"))
        {
            PlayerPrefs.SetInt("countreward", 0);
        }

    }
    void Rest_Days_4()
    {
        for (int i = 1; i <= 4; i++)
        {
            GameObject.Find("reward_on_" + i).GetComponent<Image>().enabled = false;
            GameObject.Find("reward_off_" + i).GetComponent<Image>().enabled = true;
            print("reseted" + i);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The stored time is an int, so fractions of a second are dropped.
        temptime = PlayerPrefs.GetInt("Time");

        temptime = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() - temptime;

        // Seconds to whole days: 86400 seconds gives 1 and 172799 gives 1.
        day = (int)((temptime / 60) / 60 / 24);//temptime in days 

        if (day >= 1)
        {
            print(day);
            // After the fourth daily reward the count starts again, and the four reward icons are
            // reset to off before the next box opens.
            if (PlayerPrefs.GetInt("countreward") >= 4)
            {
                PlayerPrefs.SetInt("countreward", 0);
                Rest_Days_4();
            }
            PlayerPrefs.SetInt("countreward", PlayerPrefs.GetInt("countreward") + 1);
            // The timer restarts from now, so several missed days still grant one reward.
            PlayerPrefs.SetInt("Time", (int)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            Reward_handler.instance.Reward_bx_on_off();
            print("counter" + PlayerPrefs.GetInt("countreward"));
        }

    }
}
