using UnityEngine;

/// <summary>
/// On the car that EnterCar enters: EnterCar switches this on and sets YEHide while the player drives
/// that car. ExitCar switches it off and clears the flag.
/// </summary>
public class carenter1 : MonoBehaviour
{
	public static bool YEHide;
}
