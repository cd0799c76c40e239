using UnityEngine.SceneManagement;
using UnityEngine;

public class Splash_Script : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    void Load_Next_Scene()
    {
        
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
