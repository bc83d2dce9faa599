using UnityEngine;

/// <summary>
/// On the car that EnterCar4 enters: EnterCar4 switches this on and sets GEHide while the player drives
/// that car.
/// </summary>
public class carenter5 : MonoBehaviour
{
	public static bool GEHide;
}
