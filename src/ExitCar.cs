/*
 * Undoes the entering step for the vehicle driven through carenter1 when CarExit is called. It
 * shows six on-foot buttons, clears carenter1.YEHide, sets HeroController.vehicletaken to 0, and
 * turns off the car controller and the carenter1 component. It then brings the player back,
 * unparents it, and swaps the cameras and control images back.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitCar : MonoBehaviour {

    public GameObject vehicle;
    public GameObject Player;
    public GameObject PlayerBackup;
    public GameObject Pcam1;
    public GameObject carcam2;
    public GameObject Ccontrol;
    public GameObject Pcontrol;
    public GameObject joy;
    public GameObject P1btn;
    public GameObject P2btn;
    public GameObject K1btn;
    public GameObject K2btn;
    public GameObject F1btn;
    public GameObject F2btn;
    private bool inVehicle;
    public GameObject EnterB;
    public GameObject ExitB;

    // Use this for initialization
    void Start ()
    {
       
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void CarExit()
    {
        P1btn.SetActive(true);
        P2btn.SetActive(true);
        K1btn.SetActive(true);
        K2btn.SetActive(true);
        F1btn.SetActive(true);
        F2btn.SetActive(true);

        carenter1.YEHide = false;

        transform.GetComponent<MapMarker>().isActive = true;
        // Zero is the value written on leaving; the EnterCar scripts write nonzero numbers.
        HeroController.vehicletaken = 0;
        vehicle.GetComponent<RCCCarControllerV2>().enabled = false;
        EnterB.SetActive(true);
        ExitB.SetActive(false);

        Player.SetActive(true);
        // Clearing the parent moves the player to the scene root. The parent setter keeps its
        // world position, so the player reappears where the vehicle carried it.
        Player.transform.parent = null;
        PlayerBackup.SetActive(false);
        vehicle.GetComponent<carenter1>().enabled = false;
        inVehicle = false;
        Pcam1.SetActive(true);
        carcam2.SetActive(false);
        Pcontrol.SetActive(true);
        // Hides the same children, 0 to 3 and 5, that the EnterCar scripts show; Ccontrol needs at
        // least six children.
        Ccontrol.transform.GetChild(0).GetComponent<Image>().enabled = false;
        Ccontrol.transform.GetChild(1).GetComponent<Image>().enabled = false;
        Ccontrol.transform.GetChild(2).GetComponent<Image>().enabled = false;
        Ccontrol.transform.GetChild(3).GetComponent<Image>().enabled = false;
        Ccontrol.transform.GetChild(5).GetComponent<Image>().enabled = false;
        joy.SetActive(true);
    }
}
