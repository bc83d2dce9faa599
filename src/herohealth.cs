using UnityEngine;

/// <summary>
/// The hero's health, on the object tagged "MainCamera". HeroController lowers lifecount while
/// enemies attack and reads lifeEnd to decide the hero's death.
/// </summary>
public class herohealth : MonoBehaviour
{
	public float lifecount;
	public static bool lifeEnd;
}
