using UnityEngine;

/// <summary>
/// Turns one tyre of a traffic car; HeroController.TrafficOn switches it on again on the car's
/// first four children.
/// </summary>
public class tyrerotate : MonoBehaviour
{
}
