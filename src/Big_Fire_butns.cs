using UnityEngine;

/// <summary>
/// Marks the rocket objects that FireVelocity.cldd stops.
/// </summary>
public class Big_Fire_butns : MonoBehaviour
{
}
