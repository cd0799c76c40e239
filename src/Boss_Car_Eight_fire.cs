using UnityEngine;

/// <summary>
/// On the level-25 boss (enm_car8); Enmiys_Car turns it off when the boss spawns.
/// </summary>
public class Boss_Car_Eight_fire : MonoBehaviour
{
}
