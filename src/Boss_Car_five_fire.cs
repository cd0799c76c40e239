using UnityEngine;

/// <summary>
/// On the level-10 boss (enm_car5); Enmiys_Car turns it off when the boss spawns.
/// </summary>
public class Boss_Car_five_fire : MonoBehaviour
{
}
