using UnityEngine;

public class CursorLockHide : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
        Cursor.visible = false;

	}
	
	// Update is called once per frame
	void Update () {
        // Reapplied every frame because the lock can be released, such as by Escape.
        Cursor.lockState = CursorLockMode.Locked;
	}
}
