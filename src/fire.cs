/*
 * Fires a cannonball: Shootfire plays the player's Fly animation at once, and half a second later
 * plays the sound, spawns the ball at this transform and pushes it forward, and enables
 * TargetDefiner for one second; the player returns to idle two seconds after the shot.
 */
using UnityEngine;
using System.Collections;

public class fire : MonoBehaviour {

    
    public GameObject cannonBall;
    public GameObject Player;
    public float firePower;
    public AudioSource fireSound;

	// Use this for initialization
	void Start () {
        fireSound = GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {

        Debug.Log("parent : " + Player.transform.localEulerAngles.y);
	
	}

    public void  Shootfire () {

        StartCoroutine("startup");
        Player.GetComponent<Animator>().Play("Fly");
    }

    IEnumerator startup()
    {

        yield return new WaitForSeconds(.5f);
        GameObject ThisCannonBall;
        fireSound.Play();
        // Zeroes the X angle, copying local Y and Z into the world rotation.
        Player.transform.rotation = Quaternion.Euler(0, Player.transform.localEulerAngles.y, Player.transform.localEulerAngles.z);
        ThisCannonBall = Instantiate(cannonBall, transform.position, transform.rotation);
        // ForceMode.Force applies firePower once, scaled by the physics timestep.
        ThisCannonBall.GetComponent<Rigidbody>().AddRelativeForce(0f, 0f, firePower, ForceMode.Force);
       
        transform.gameObject.GetComponent<TargetDefiner>().enabled = true;
        StartCoroutine("fireEnd");
        StartCoroutine("targetOff");
    }

    IEnumerator targetOff() {

        yield return new WaitForSeconds(1);
        transform.gameObject.GetComponent<TargetDefiner>().enabled = false;
    }


    IEnumerator fireEnd()
    {
        yield return new WaitForSeconds(2);

        Player.GetComponent<Animator>().Play("idle");
    }



}
