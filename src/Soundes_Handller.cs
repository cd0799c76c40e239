/*
 * Switches between a main panel and a settings panel, and flips the on/off images of the music and
 * sound buttons. The two panels are assigned in the inspector. The toggle methods look up scene
 * objects by name on every call, so those objects must exist and be active; otherwise
 * GameObject.Find returns null and GetComponent throws. Music_Handel also stops or restarts
 * background audio through the BG_Sounds singleton and plays a click sound.
 */
using UnityEngine.UI;
using UnityEngine;
using Firebase.Analytics;

public class Soundes_Handller : MonoBehaviour
{

    public GameObject Settings_panel;
    public GameObject Main_panel;
    // Start is called before the first frame update
    void Start()
    {
       
    }
    /// <summary>
    /// Only one panel is visible after this call; Home_btn does the reverse.
    /// </summary>
    public void Settings_btn()
    {
        
        Main_panel.SetActive(false);
        Settings_panel.SetActive(true);
        

    }
    public void Home_btn()
    {
        Main_panel.SetActive(true);
        Settings_panel.SetActive(false);
    }
    /// <summary>
    /// True stops the music and shows the "off" image. False restarts it and shows the "on" image.
    /// Exactly one branch runs.
    /// </summary>
    public void Music_Handel(bool ismusic)
    {
        if(ismusic==true)
        {
            print("mscon");
            BG_Sounds.instance.SoundsStop();
            GameObject.Find("btn_click_2").GetComponent<AudioSource>().Play();
            GameObject.Find("msc_btns_on").GetComponent<Image>().enabled = false;
            GameObject.Find("msc_btns_off").GetComponent<Image>().enabled = true;
        }
        if(ismusic==false)
        {
            BG_Sounds.instance.SoundPlay();
            print("mscon");
            GameObject.Find("btn_click_2").GetComponent<AudioSource>().Play();
            GameObject.Find("msc_btns_on").GetComponent<Image>().enabled = true;
            GameObject.Find("msc_btns_off").GetComponent<Image>().enabled = false;
        }
        
    }
    /// <summary>
    /// Only swaps the two sound button images; no audio state changes here.
    /// </summary>
    public void Sounds_Handel(bool issound)
    {
        if(issound==true)
        {
            GameObject.Find("snds_btns_on").GetComponent<Image>().enabled = false;
            GameObject.Find("snds_btns_off").GetComponent<Image>().enabled = true;
        }
        if(issound==false)
        {
            GameObject.Find("snds_btns_on").GetComponent<Image>().enabled = true;
            GameObject.Find("snds_btns_off").GetComponent<Image>().enabled = false;
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
