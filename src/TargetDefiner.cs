using UnityEngine;

/// <summary>
/// Aims the eye lasers and the cannon. HeroController.B_Fire and fire.Shootfire switch it on
/// while they fire and off again afterwards.
/// </summary>
public class TargetDefiner : MonoBehaviour
{
}
