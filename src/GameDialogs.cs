using UnityEngine;

/// <summary>
/// The level's dialogs, on the object tagged "MainCamera".
/// </summary>
public class GameDialogs : MonoBehaviour
{
	public GameObject successDialog;

	/// <summary>
	/// Shows the success dialog; HeroController.LevelComplete calls it when the kill target is met.
	/// </summary>
	public void Dia_Success()
	{
		successDialog.SetActive(true);
	}
}
