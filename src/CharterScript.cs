using UnityEngine;

/// <summary>
/// Drives a traffic car or a walker along its route. The hero's contacts and the cannonball
/// switch it off, and HeroController switches c1 and c2 back on.
/// </summary>
public class CharterScript : MonoBehaviour
{
}
