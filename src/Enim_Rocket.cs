/*
 * Animates rocket smoke by showing one sprite at a time, cycling through them every 0.3 seconds.
 */
using UnityEngine;

public class Enim_Rocket : MonoBehaviour
{

    public GameObject[] rocket_smoke;
    int _count;

    // Use this for initialization
    void Start()
    {
        rockt_sprt();
    }


    void rockt_sprt()
    {
        for (int i = 0; i < rocket_smoke.Length; i++)
        {
            rocket_smoke[i].GetComponent<SpriteRenderer>().enabled = false;
        }

        // The wrap happens before the index is used, so the sprites cycle 0, 1, 2, then back to 0
        // for a set of three.
        if (_count >= rocket_smoke.Length)
        {
            _count = 0;
        }
        rocket_smoke[_count].GetComponent<SpriteRenderer>().enabled = true;
        _count++;
        // Invoke keeps the cycle running for the object's lifetime.
        Invoke("rockt_sprt", 0.3F);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
