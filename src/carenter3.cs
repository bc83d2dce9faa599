using UnityEngine;

/// <summary>
/// On the car that EnterCar2 enters: EnterCar2 switches this on and sets REHide while the player drives
/// that car.
/// </summary>
public class carenter3 : MonoBehaviour
{
	public static bool REHide;
}
