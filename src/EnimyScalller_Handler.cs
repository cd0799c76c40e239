/*
 * Shrinks the shared Top object's width by 0.5 on each call and raises vlaue once the width was
 * already below 0.94.
 */
using UnityEngine;

public class EnimyScalller_Handler : MonoBehaviour
{

    public bool vlaue;
    // Use this for initialization
    void Start()
    {
        vlaue = false;
    }

    public void Scaller_Handl()
    {

        print(this.gameObject.name);
        if (GameObject.Find("Top").transform.localScale.x < 0.94F)
        {
            print("tru");
            vlaue = true;
        }
        GameObject.Find("Top").transform.localScale -= new Vector3(0.5F, 0, 0);
    }
    void Update()
    {

    }
}
