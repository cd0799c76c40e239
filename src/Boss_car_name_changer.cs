using UnityEngine;

/// <summary>
/// On the level-35 boss (enm_car10); Enmiys_Car turns it off when the boss spawns.
/// </summary>
public class Boss_car_name_changer : MonoBehaviour
{
}
