/*
 * Reacts to collisions: hitting a "walkers" object spawns fireBall here, plays its death
 * animation, disables its CharterScript and, three seconds later, sets the static Dialog flag;
 * "traffic" hits only spawn fireBall and disable CharterScript.
 */
using UnityEngine;
using System.Collections;

public class firekill : MonoBehaviour {

    public GameObject fireBall;
    /// <summary>
    /// Static, so one value is shared by every instance, and each instance's Start sets it back to
    /// false.
    /// </summary>
    public static bool Dialog;
    public GameObject X;

    // Use this for initialization
    void Start () {
        Dialog = false;
    }

    // Update is called once per frame
    void Update () {

	
	}


    void OnTriggerEnter(Collider hit)
    {

    }

   

    void OnCollisionEnter(Collision hit)
    {

        if (hit.gameObject.CompareTag("walkers"))
        {
          
            Instantiate(fireBall, transform.position, transform.rotation);
            hit.gameObject.GetComponent<Animation>().Play("death");
            StartCoroutine("levelFail");
            hit.gameObject.GetComponent<CharterScript>().enabled = false;
        }

        if (hit.gameObject.CompareTag("traffic"))
        {
            Instantiate(fireBall, transform.position, transform.rotation);
            Debug.Log(hit.transform.name);
            hit.gameObject.GetComponent<CharterScript>().enabled = false;
            
        }



    }


    IEnumerator levelFail()
    {
        yield return new WaitForSeconds(3);
        Dialog = true;
        Debug.Log("kill");

    }
}
