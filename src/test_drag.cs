/*
 * Lets the player drag a Player-tagged object with the mouse inside a fixed area, and fires
 * bullets while the drag lasts. The static flags are reset in Start and may be raised a second
 * later from Shope_Car_Handler state. They choose one, two or three spawn points. Delay counts
 * down every frame and is reset after each volley to an interval chosen from
 * MainManue.Sellected_Level.
 */
using UnityEngine;
using Firebase.Analytics;

public class test_drag : MonoBehaviour {
    private bool _mouseState;
    private GameObject target;
    public Vector3 screenSpace;
    public Vector3 offset;
    public GameObject prefab_fire;
    public Transform bullt_point;

    public Transform bullt_point2;
    public Transform bullt_point3;
   
    /// <summary>
    /// Static, so every instance and any other script share these flags.
    /// </summary>
    public static bool Laser_bult;
    /// <summary>
    /// Seconds until the next volley. It starts at zero and keeps falling while idle, so the first
    /// dragging frame fires at once.
    /// </summary>
    private float Delay;
    public static bool IsDoubleFire;
    public static bool IsTriplleFire;
    
    void Start()
    {
        IsTriplleFire = false;
        
         IsDoubleFire = false;
            Laser_bult = true;
        // The three-bullet choice wins. Double fire alone is enabled only when Two_Bullt_Purchased
        // is false, otherwise fire stays single. Either way, the flags stay false for the first
        // second.
        if (Shope_Car_Handler.Sellected_three_bullt_with_car >=1)
        {
            print("-    "+IsTriplleFire);
            Invoke("ThreeBullt_Active", 1f);
            
            
                
        }
        else if (Shope_Car_Handler.Two_Bullt_Purchased==false)
        {
            Invoke("Coin_price_m", 1f);

        }
        

    }
    
    void ThreeBullt_Active()
    {
        IsDoubleFire = true;
        IsTriplleFire = true;
        print("ok"+IsTriplleFire+"2   "+IsDoubleFire);
    }
    void Coin_price_m()
    {
        print("2fir");
        IsDoubleFire = true;
    }
  
    
    // Update is called once per frame
    void Update ()
    {

        Delay -= Time.deltaTime;

        //Did user press LMB?
        if (Input.GetMouseButtonDown(0))
        {
            // Null unless the ray hits a collider tagged Player, so clicks elsewhere never start a
            // drag.
            target = GetClickedObject(out RaycastHit hit);
           if (target != null)
           {
                // The drag stays on until the button is released. The offset keeps the grab point
                // under the cursor instead of snapping the object's centre to it.
                _mouseState = true;
                //convert pos to screen
                screenSpace = Camera.main.WorldToScreenPoint(target.transform.position);
               //get offset
               offset = target.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z));
            }
        }
        
        //No mouse down? Disable mouseState (ends drag)
        if (Input.GetMouseButtonUp(0))
        {
            _mouseState = false;
        }
       
        //Update as long as user is dragging
        if (_mouseState)
        {
            //track mouse pos
            Vector3 currentScreenSpace = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenSpace.z);
            //convert
            Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenSpace) + offset;
            //update pos
            if (Delay <= 0f)
            {
                // Every volley fires from bullt_point. bullt_point2 is added when double fire is
                // on, and bullt_point3 only when both double and triple are on.
                if (Laser_bult==true)
                {
                    Instantiate(prefab_fire, bullt_point.position, bullt_point.rotation);
                    if (IsDoubleFire == true)
                    {
                        if (IsTriplleFire == true)
                        {
                            print("working");
                            Instantiate(prefab_fire, bullt_point3.position, bullt_point3.rotation);
                            Instantiate(prefab_fire, bullt_point2.position, bullt_point2.rotation);
                        }
                        else
                        {

                            print("Not working: " + IsTriplleFire);
                            Instantiate(prefab_fire, bullt_point2.position, bullt_point2.rotation);

                        }
                    }

                }
                // Levels below 5, and all levels outside 40–50, wait 0.1 s between volleys. Levels
                // 40–50 wait 0.05 s, which at 60 fps is about 20 volleys a second.
                if (MainManue.Sellected_Level < 5)
                {
                    
                        Delay = 0.1f;
                    
                }
                else if (MainManue.Sellected_Level >= 40&& MainManue.Sellected_Level <= 50)
                {
                    
                    Delay = 0.05f;
                    print("Fire:>40= "+Delay);
                }
                else
                {
                    Delay = 0.1f;
                    print("Else=Fired=" + Delay);
                }
                
                
            }
            // Out-of-range positions are ignored rather than clamped. With the cursor at x = 2,
            // the object stays at its last position inside x (-1.62, 1.54) and y (-4.64, 4.05).
            if (currentPosition.x >-1.62&& currentPosition.x <1.54  )
            {
                if (currentPosition.y<4.05f&& currentPosition.y >- 4.64)
                {
                    target.transform.position = currentPosition;
                }
            }
            
        }
       

    }

    //Are we clicking something with the "Player" tag?
    GameObject GetClickedObject(out RaycastHit hit)
    {
        GameObject target = null;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        if (Physics.Raycast(ray.origin, ray.direction * 10, out hit))
        {
            if (hit.collider.tag=="Player")
            {
                target = hit.collider.gameObject;

            }
            
        }

        return target;
    }
    public void Rocket_Fir_Called()
    {
        print("yes called");
    }
   
}
