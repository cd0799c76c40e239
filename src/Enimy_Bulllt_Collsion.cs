using UnityEngine;

public class Enimy_Bulllt_Collsion : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
    /// <summary>
    /// Only prints on contact with the player; the damage happens elsewhere.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {
            print("enter");
        }
    }
    // Update is called once per frame
    void Update () {
		
	}
}
