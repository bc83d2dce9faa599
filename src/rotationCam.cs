using UnityEngine;

public class rotationCam : MonoBehaviour {

    public float speed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Uses deltaTime, so speed is in degrees per second about local Y.
        transform.Rotate(0, speed * Time.deltaTime, 0);
	}
}
