using UnityEngine;

/// <summary>
/// Turns one tyre of a traffic car; HeroController.TrafficOn1 switches it on again on the
/// car's first four children.
/// </summary>
public class tyrerotate1 : MonoBehaviour
{
}
