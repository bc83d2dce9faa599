/*
 * Switches the player from walking to driving this vehicle when CarEnter is called. It sets the
 * static HeroController.vehicletaken and carenter5.GEHide, turns on the vehicle's physics,
 * carenter5 component and car controller, and hides the walking player by parenting it to the
 * vehicle and deactivating it. It also swaps the cameras and controls.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnterCar4 : MonoBehaviour
{

    public GameObject vehicle;
    public GameObject Player;
    public GameObject PlayerBackup;
    public GameObject Pcam1;
    public GameObject carcam2;
    public GameObject Ccontrol;
    public GameObject Pcontrol;
    public GameObject joy;
    public GameObject Fbtn;
    private bool inVehicle;
    public GameObject EnterB;
    public GameObject ExitB;

    // Use this for initialization
    void Start()
    {
    }

	// Update is called once per frame
	void Update()
	{
	}

	public void CarEnter()
	{
        Fbtn.SetActive(false);
        // Set to 3 here, where the other EnterCar variants write their own numbers.
        HeroController.vehicletaken = 3;
        carenter5.GEHide = true;
        transform.GetComponent<MapMarker>().isActive = false;
        ExitB.SetActive(true);
        EnterB.SetActive(false);
        PlayerBackup.SetActive(true);
        vehicle.GetComponent<Rigidbody>().isKinematic = false;
        // Parenting keeps the inactive player under the vehicle, so it moves with the car while
        // hidden.
        Player.transform.parent = vehicle.transform;
        vehicle.GetComponent<CharterScript>().enabled = false;
        vehicle.GetComponent<carenter5>().enabled = true;
        Player.SetActive(false);
        inVehicle = true;
        Pcam1.SetActive(false);
        carcam2.SetActive(true);
        Pcontrol.SetActive(false);
        vehicle.GetComponent<RCCCarControllerV2>().enabled = true;
        // Shows the images of children 0 to 3 and 5, leaving child 4 as it is. Ccontrol needs at
        // least six children, or GetChild throws.
        Ccontrol.transform.GetChild(0).GetComponent<Image>().enabled = true;
        Ccontrol.transform.GetChild(1).GetComponent<Image>().enabled = true;
        Ccontrol.transform.GetChild(2).GetComponent<Image>().enabled = true;
        Ccontrol.transform.GetChild(3).GetComponent<Image>().enabled = true;
        Ccontrol.transform.GetChild(5).GetComponent<Image>().enabled = true;

        joy.SetActive(false);
    }
}
