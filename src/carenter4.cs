using UnityEngine;

/// <summary>
/// On the car that EnterCar3 enters: EnterCar3 switches this on and sets EHide while the player drives
/// that car.
/// </summary>
public class carenter4 : MonoBehaviour
{
	public static bool EHide;
}
