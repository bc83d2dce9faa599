// Stand-in for the vehicle controller of an outside package, which is not part of this project.
// The game's scripts only switch it on and off with .enabled, so it drives nothing here.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
}
