/*
 * Shows a loading screen when clicked, waits half a second, then loads the scene named by Level
 * asynchronously while mirroring its progress into the fill image.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Coroutine_class : MonoBehaviour
{
    public string Level;
    public Image fill;
    public GameObject loadScreen;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void On_click()
    {
        loadScreen.SetActive(true);
        StartCoroutine(LoadLevel());
    }
    public IEnumerator LoadLevel()
    {
        yield return new WaitForSeconds(0.5f);

        print("3");

        AsyncOperation asyncLoad = SceneManager.LoadSceneAsync(Level);

        // The progress value is polled once per frame until the load reports done.
        while (!asyncLoad.isDone)
        {
            fill.fillAmount = asyncLoad.progress;
            yield return null;
        }

    }
}
