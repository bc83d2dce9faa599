using UnityEngine;

/// <summary>
/// Map marker. The entry scripts clear isActive while the player drives the car that it marks,
/// and ExitCar sets it again.
/// </summary>
[AddComponentMenu("MiniMap/Map marker")]
public class MapMarker : MonoBehaviour
{
	public bool isActive = true;
}
