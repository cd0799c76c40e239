using UnityEngine;
using UnityEngine.UI;
public class Boss_Life_Bar : MonoBehaviour {
    public static float life;

    // Use this for initialization
    void Start()
    {

    }
    /// <summary>
    /// Each boss hit takes 2 off the shared static life and redraws the "Fillar" image.
    /// </summary>
    public void Boss_Life_Counter()
    {



        life -= 2;
        print("Value-Less" + life);

        // Fill amount is life over 100, so a life of 60 shows 0.6; RestBoss_Life sets it full
        // when a boss spawns.
        GameObject.Find("Fillar").GetComponent<Image>().fillAmount = life / 100;
    }

    public void RestBoss_Life()
    {
        life = 100;
        Fill_life();
    }

    /// <summary>
    /// The level-35 boss has no 20-hit cap, so a bullet takes 1; a laser hit takes 10.
    /// </summary>
    public void Boss_Life_Counter_big_boss_2()
    {
        life -= 1;
        Fill_life();
    }

    public void Lazer_usag()
    {
        life -= 10;
        Fill_life();
    }

    void Fill_life()
    {
        GameObject.Find("Fillar").GetComponent<Image>().fillAmount = life / 100;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
