using UnityEngine;

/// <summary>
/// On the car that EnterCar1 enters: EnterCar1 switches this on and sets WEHide while the player drives
/// that car.
/// </summary>
public class carenter2 : MonoBehaviour
{
	public static bool WEHide;
}
