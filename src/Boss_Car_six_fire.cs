using UnityEngine;

/// <summary>
/// On the level-15 boss (enm_car6); Enmiys_Car turns it off when the boss spawns.
/// </summary>
public class Boss_Car_six_fire : MonoBehaviour
{
}
