using UnityEngine;
public class Player_life_handler : MonoBehaviour
{
    public static Player_life_handler instance;

    public GameObject[] Life_payer;
    int lives;
   
    // Use this for initialization
    void Start()
    {
        if (instance == null)
        {
            instance = this;
        }


        lives = Life_payer.Length;

    }
    /// <summary>
    /// Each call removes one life: every icon is hidden, then only the first lives minus one are
    /// shown again. At zero, lives goes negative and nothing is shown.
    /// </summary>
    public void Player_Life_Handler()
    {
        for (int i = 0; i < lives; i++)
        {
            Life_payer[i].SetActive(false);
        }

        print("Life" + lives);
        lives = lives - 1;

        for (int i = 0; i < lives; i++)
        {
            Life_payer[i].SetActive(true);
        }
    
    }
       
    // Update is called once per frame
    void Update()
    {

    }
}
