using UnityEngine;

/// <summary>
/// On the level-20 boss (enm_car7); Enmiys_Car turns it off when the boss spawns.
/// </summary>
public class Boss_Car_Seven_fire : MonoBehaviour
{
}
