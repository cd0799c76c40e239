using UnityEngine;

/// <summary>
/// On the level-30 boss (enm_car9); Enmiys_Car turns it off when the boss spawns.
/// </summary>
public class Boss_Car_Nine_handel : MonoBehaviour
{
}
