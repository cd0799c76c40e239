using UnityEngine.SceneManagement;
using UnityEngine;

public class Splash_Script : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Invoke("Load_Next_Scene", 2f);
    }

    void Load_Next_Scene()
    {
        SceneManager.LoadScene("Main_Manue");
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
