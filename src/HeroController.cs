/*
 * Drives the player character: it tracks tagged enemies each frame, applies their melee damage to
 * the health component on the main camera, and plays the player's death state. It also checks the
 * per-scene kill target that ends the level. Button handlers pick an attack animation, turn the
 * player toward any enemy in range and enable just the matching limb collider. Collision callbacks
 * then hurt enemies, collect cash, pause traffic and end flight. Static flags such as aniControl,
 * isFlying and islevelcomplete carry state to other scripts and are reset in Start, since static
 * fields keep their values when a new scene loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class HeroController : MonoBehaviour
{

	public GameObject player;
	/// <summary>
	/// Set true by every attack and flight method in this class; within this class only Start sets
	/// it back to false.
	/// </summary>
	public static bool aniControl = false;
	Animator animator;
	/// <summary>
	/// Filled from the "Enemy" and "BEnemy" tags on every Update, so the attack methods below work
	/// on the lists found in the last frame, not a fresh search.
	/// </summary>
	GameObject [] enemies;
	GameObject [] benemies;
	public GameObject rightpunch;
	public GameObject leftpunch;
	public GameObject rightkick;
	public GameObject leftkick;
	public GameObject Pcar;
	public GameObject dummycar;
	public GameObject Pcam1;
	public GameObject carcam2;
	public GameObject Ccontrol;
	public GameObject Pcontrol;
	public GameObject joy;
	public GameObject joy1;
	public GameObject joy2;
	public GameObject btn1;
	public GameObject c1;
	public GameObject c2;
	public Text KilledEnemies;
	public Text CashEarned;
	public Text BombMessage;
	public static int KilledEnemyCount;
	public static int TotalCash;
	public AudioClip punchsound;
	public AudioClip hitsound;
	public AudioClip cashcollection;
	public GameObject btns;
	public GameObject pasuebtn;
	public GameObject joysticks;
	public GameObject cashbar;
	public GameObject helijoy1;
	public GameObject helijoy2;
	public GameObject helibtn;
	public GameObject bloodparticles;
	public GameObject particlepositionpunch1;
	public GameObject particlepositionpunch2;
	public GameObject particlepositionkick1;
	public GameObject particlepositionkick2;
	public GameObject currentparticles;
	public GameObject currentparticles2;
	public GameObject raycube;
	public GameObject gunpick;
	public GameObject gunleft;
	public GameObject gundestination;
	public GameObject gunposition;
	public GameObject cashdestination;
	/// <summary>
	/// These static flags are shared across scripts and outlive a scene load, which is why Start
	/// clears each of them.
	/// </summary>
	public static bool gunwalk;
	public static bool helionground;
	public GameObject deadgunman;
	public GameObject destinationpoint;
	public GameObject destinationpoint2;
	public GameObject destinationpoint3;
	public GameObject newhummer;
	public GameObject newperson;
	Ray ray;
	public string carname;
	Vector3 frontoffSets;
	RaycastHit hit;

	public List<GameObject> cars = new List<GameObject> ();
	public GameObject redcar;
	public GameObject greencar;
	public GameObject redracercar;
	public GameObject yellowcar;
	public GameObject hummercar;
	public GameObject whitecar;
	public GameObject ambulance;
	public GameObject policecar1;

	public GameObject redcardummy;
	public GameObject greencardummy;
	public GameObject redracercardummy;
	public GameObject yellowcardummy;
	public GameObject hummercardummy;
	public GameObject whitecardummy;
	public GameObject ambulancedummy;
	public GameObject policecar1dummy;

	public GameObject vehicle;
	public GameObject carcamera;
	public GameObject carcontrols;
	public GameObject secondplayerdummy;
	public GameObject dummycarnew;
	public GameObject dummyredcar;
	public GameObject dummyredcarlvlcomplete;
	/// <summary>
	/// Vehicle counters kept static so they stay readable from other scripts; Start zeroes them per
	/// level.
	/// </summary>
	public static int carcount;
	public static int vehicletaken;
	public int gunmanlife;
	public static bool ispointing;
	public static bool iseyeslaser;
	public static bool isHoldWalk;
	public static bool isBomb;
	public static bool isBombmessage;
	public GameObject newhelicopterdummy;
	/// <summary>
	/// Guards LevelComplete so that its UI teardown, success dialog and pause happen once even
	/// though Update keeps starting it.
	/// </summary>
	public static bool islevelcomplete;
	public GameObject [] gunenemy;
	public GameObject EyeLasers;
	public GameObject plane;
	/// <summary>
	/// Cycles 0 → 1 → 2 → 0 through CamChange, picking which camera message is sent.
	/// </summary>
	public static int camchangecount;
	/// <summary>
	/// True from Fly_Girl until the character controller touches an object tagged "ground".
	/// </summary>
	public static bool isFlying;
	public static bool sprinting;
	public static int Carcounter;
	public GameObject Fbtn;	

	/// <summary>
	/// Resets every static flag and counter so a reloaded or new level starts from zero kills, zero
	/// cash and no level-complete state, then caches the Animator used by the attack methods.
	/// </summary>
	void Start () {
		sprinting = false;
		isBombmessage = false;
		isHoldWalk = false;
		camchangecount = 0;
		iseyeslaser = false;
		ispointing = true;
		helionground = false;
		gunwalk = false;
		KilledEnemyCount =0;
		TotalCash = 0;
		carcount = 0;
		vehicletaken = 0;
		aniControl = false;
		animator = GetComponent<Animator> ();
		islevelcomplete = false;
		isBomb = false;
		isFlying = false;
		// Taken from this same object, so an AudioSource is expected beside the Animator.
		fireSound = GetComponent<AudioSource>();
	}
	void Update () {

		// Each scene index has its own kill target, e.g. scene 3 needs 10 kills and scene 17 needs
		// 45; with KilledEnemyCount at 12 in scene 3 the hero is switched to idle and
		// LevelComplete starts.
		if (Application.loadedLevel == 3 && KilledEnemyCount >= 10 ) {
			transform.GetComponent<Animator> ().SetBool ("isReact", false);
			transform.GetComponent<Animator> ().SetBool ("isidle", true);
			// The check runs every frame, so this coroutine is started again on each frame while
			// the target stays met; only the first start runs, as it sets islevelcomplete.
			StartCoroutine("LevelComplete");
		}

		if (Application.loadedLevel == 4 && KilledEnemyCount >= 15 ) {
			transform.GetComponent<Animator> ().SetBool ("isReact", false);
			transform.GetComponent<Animator> ().SetBool ("isidle", true);
			StartCoroutine("LevelComplete");
		}
		if (Application.loadedLevel == 5 && KilledEnemyCount >= 20 ) {
			transform.GetComponent<Animator> ().SetBool ("isReact", false);
			transform.GetComponent<Animator> ().SetBool ("isidle", true);
			StartCoroutine("LevelComplete");
		}
		if (Application.loadedLevel == 6 && KilledEnemyCount >= 25 ) {
			transform.GetComponent<Animator> ().SetBool ("isReact", false);
			transform.GetComponent<Animator> ().SetBool ("isidle", true);
			StartCoroutine("LevelComplete");
		}
		if (Application.loadedLevel == 7 && KilledEnemyCount >= 25 ) {
			transform.GetComponent<Animator> ().SetBool ("isReact", false);
			transform.GetComponent<Animator> ().SetBool ("isidle", true);
			StartCoroutine("LevelComplete");
		}
		if (Application.loadedLevel == 8 && KilledEnemyCount >= 27 ) {
			transform.GetComponent<Animator> ().SetBool ("isReact", false);
			transform.GetComponent<Animator> ().SetBool ("isidle", true);
			StartCoroutine("LevelComplete");
		}
		if (Application.loadedLevel == 9 && KilledEnemyCount >= 30 ) {
			transform.GetComponent<Animator> ().SetBool ("isReact", false);
			transform.GetComponent<Animator> ().SetBool ("isidle", true);
			StartCoroutine("LevelComplete");
		}
		if (Application.loadedLevel == 10 && KilledEnemyCount >= 30 ) {
			transform.GetComponent<Animator> ().SetBool ("isReact", false);
			transform.GetComponent<Animator> ().SetBool ("isidle", true);
			StartCoroutine("LevelComplete");
		}
		if (Application.loadedLevel == 11 && KilledEnemyCount >= 33 ) {
			transform.GetComponent<Animator> ().SetBool ("isReact", false);
			transform.GetComponent<Animator> ().SetBool ("isidle", true);
			StartCoroutine("LevelComplete");
		}
		if (Application.loadedLevel == 12 && KilledEnemyCount >= 35 ) {
			transform.GetComponent<Animator> ().SetBool ("isReact", false);
			transform.GetComponent<Animator> ().SetBool ("isidle", true);
			StartCoroutine("LevelComplete");
		}
		if (Application.loadedLevel == 13 && KilledEnemyCount >= 35 ) {
			transform.GetComponent<Animator> ().SetBool ("isReact", false);
			transform.GetComponent<Animator> ().SetBool ("isidle", true);
			StartCoroutine("LevelComplete");
		}
		if (Application.loadedLevel == 14 && KilledEnemyCount >= 37 ) {
			transform.GetComponent<Animator> ().SetBool ("isReact", false);
			transform.GetComponent<Animator> ().SetBool ("isidle", true);
			StartCoroutine("LevelComplete");
		}
		// Scenes 15 and 16 share the same target of 40 kills.
		if (Application.loadedLevel == 15 || Application.loadedLevel == 16) {
			if (KilledEnemyCount >= 40) {
				transform.GetComponent<Animator> ().SetBool ("isReact", false);
				transform.GetComponent<Animator> ().SetBool ("isidle", true);
				StartCoroutine ("LevelComplete");
			}
		}

		if (Application.loadedLevel == 17 && KilledEnemyCount >= 45 ) {
			transform.GetComponent<Animator> ().SetBool ("isReact", false);
			transform.GetComponent<Animator> ().SetBool ("isidle", true);
			StartCoroutine("LevelComplete");
		}

		// Mirrors the static kill count into the on-screen label each frame.
		KilledEnemies.text = KilledEnemyCount.ToString();
	

		// Tag searches run every frame; an enemy whose tag is changed drops out of both loops and
		// out of the attack methods' aiming.
		enemies = GameObject.FindGameObjectsWithTag ("Enemy");
		benemies = GameObject.FindGameObjectsWithTag ("BEnemy");

		foreach (GameObject enemy in enemies ) {
			// "In range" means within the enemy's own NavMeshAgent stopping distance, so each
			// enemy type can have its own reach.
			if (Vector3.Distance (enemy.transform.position, transform.position) <= enemy.GetComponent<UnityEngine.AI.NavMeshAgent> ().stoppingDistance) {
				if (enemy.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("attack") && enemy != null ) {
					print ("Print React");
					transform.GetComponent<Animator> ().SetBool ("isReact", true);
					transform.GetComponent<Animator> ().SetBool ("isidle", false);
					// Damage is scaled by frame time so it does not depend on frame rate: each
					// attacking enemy removes 0.005 per second, e.g. about 0.0000833 per frame at
					// 60 fps, and two attackers together remove 0.01 per second.
					GameObject.FindWithTag ("MainCamera").GetComponent<herohealth> ().lifecount -= 0.005f * Time.deltaTime;
					// Child 1 of the enemy is expected to hold an AudioSource; enabling it plays
					// its attack sound.
					enemy.transform.GetChild (1).GetComponent<AudioSource> ().enabled = true;
					transform.GetComponent<Animator> ().SetBool ("isidle", false);
					enemy.GetComponent<Animator> ().SetBool ("isRunning", false);
				}
			}

			// Death needs both the health component's lifecount at 50 or more and its lifeEnd
			// flag, while some enemy (at any distance) is in its "attack" state.
			if (GameObject.FindWithTag ("MainCamera").GetComponent<herohealth> ().lifecount >= 50) {
				if (enemy.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("attack") && herohealth.lifeEnd == true) {
					// Changing the tag also removes the player from anything else that looks it up
					// by its usual tag.
					transform.tag = "playerdead";
					transform.GetComponent<Animator> ().SetBool ("isDead", true);
					transform.GetComponent<Animator> ().SetBool ("isReact", false);
					transform.GetComponent<Animator> ().SetBool ("isidle", false);
					// Disabling both colliders stops further hits and movement; child 4's
					// LineRenderer is switched off too.
					transform.GetComponent<CapsuleCollider> ().enabled = false;
					transform.GetComponent<CharacterController> ().enabled = false;
					transform.GetChild (4).gameObject.GetComponent<LineRenderer> ().enabled = false;
					// The killing enemy is forced back to idle with its attack, run and walk flags
					// cleared so it stops attacking the body.
					enemy.GetComponent<Animator> ().Play ("idle");
					enemy.GetComponent<Animator> ().SetBool ("isAttack1", false);
					enemy.GetComponent<Animator> ().SetBool ("isRunning", false);
					enemy.GetComponent<Animator> ().SetBool ("isWalking", false);
				}
			}

		} 
		// Same reaction and death logic as the loop above, applied to the "BEnemy" group with
		// identical damage rate.
		foreach (GameObject benemy in benemies) {
			if (Vector3.Distance (benemy.transform.position, transform.position) <= benemy.GetComponent<UnityEngine.AI.NavMeshAgent> ().stoppingDistance) {
				if (benemy.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("attack") && benemy != null) {
					print ("Print React");
					transform.GetComponent<Animator> ().SetBool ("isReact", true);
					transform.GetComponent<Animator> ().SetBool ("isidle", false);

					GameObject.FindWithTag ("MainCamera").GetComponent<herohealth> ().lifecount -= 0.005f * Time.deltaTime;
					benemy.transform.GetChild (1).GetComponent<AudioSource> ().enabled = true;
					transform.GetComponent<Animator> ().SetBool ("isidle", false);
					benemy.GetComponent<Animator> ().SetBool ("isRunning", false);
				}
			}

			if (GameObject.FindWithTag ("MainCamera").GetComponent<herohealth> ().lifecount >= 50) {
				if (benemy.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("attack") && herohealth.lifeEnd == true) {
					transform.tag = "playerdead";
					transform.GetComponent<Animator> ().SetBool ("isDead", true);
					transform.GetComponent<Animator> ().SetBool ("isReact", false);
					transform.GetComponent<Animator> ().SetBool ("isidle", false);
					transform.GetComponent<CapsuleCollider> ().enabled = false;
					transform.GetComponent<CharacterController> ().enabled = false;
					transform.GetChild (4).gameObject.GetComponent<LineRenderer> ().enabled = false;

					benemy.GetComponent<Animator> ().Play ("idle");
					benemy.GetComponent<Animator> ().SetBool ("isAttack1", false);
					benemy.GetComponent<Animator> ().SetBool ("isRunning", false);
					benemy.GetComponent<Animator> ().SetBool ("isWalking", false);
				}
			}
		}
	}
	/// <summary>
	/// Right punch: plays "punch", cancels the hit reaction and faces an enemy in range before
	/// arming the right-hand collider.
	/// </summary>
	void punchBtn(){
		aniControl = true;
		animator.Play ("punch");
		animator.SetBool ("isReact", false);

		// Each enemy in range overrides the previous LookAt, so the last one in list order wins,
		// and any "BEnemy" in range overrides an "Enemy".
		foreach (GameObject enemy in enemies) {
			if (Vector3.Distance (enemy.transform.position, transform.position) <= enemy.GetComponent<UnityEngine.AI.NavMeshAgent> ().stoppingDistance && enemy != null) {
				// The target point is lowered 0.15 units below the enemy's pivot, tilting the
				// player slightly down toward it.
				transform.LookAt (new Vector3 (enemy.transform.position.x, enemy.transform.position.y-0.15f, enemy.transform.position.z));
				print ("My name");
			}

		}

		foreach (GameObject benemy in benemies) {
			if (Vector3.Distance (benemy.transform.position, transform.position) <= benemy.GetComponent<UnityEngine.AI.NavMeshAgent> ().stoppingDistance && benemy != null) {
				transform.LookAt (new Vector3 (benemy.transform.position.x, benemy.transform.position.y - 0.15f, benemy.transform.position.z));
				print ("My name");
			}

		}
		 
		// Only one limb collider is left enabled so that only this attack's limb can register a
		// hit in OnCollisionEnter.
		rightpunch.GetComponent<CapsuleCollider> ().enabled = true;
		leftpunch.GetComponent<CapsuleCollider> ().enabled = false;
		rightkick.GetComponent<CapsuleCollider> ().enabled = false;
		leftkick.GetComponent<CapsuleCollider> ().enabled = false;
		rightpunch.GetComponent<AudioSource> ().PlayOneShot (punchsound);

	}
	/// <summary>
	/// Left punch: same aiming as punchBtn but plays "attack1" and arms only the left-hand
	/// collider.
	/// </summary>
	void punchBtn2(){
		aniControl = true;
		animator.Play ("attack1");
		animator.SetBool ("isReact", false);


		foreach (GameObject enemy in enemies) {
			if (Vector3.Distance (enemy.transform.position, transform.position) <= enemy.GetComponent<UnityEngine.AI.NavMeshAgent> ().stoppingDistance && enemy != null) {
				transform.LookAt (new Vector3 (enemy.transform.position.x, enemy.transform.position.y-0.15f, enemy.transform.position.z));

			}

		}
		foreach (GameObject benemy in benemies) {
			if (Vector3.Distance (benemy.transform.position, transform.position) <= benemy.GetComponent<UnityEngine.AI.NavMeshAgent> ().stoppingDistance && benemy != null) {
				transform.LookAt (new Vector3 (benemy.transform.position.x, benemy.transform.position.y - 0.15f, benemy.transform.position.z));

			}

		}


		leftpunch.GetComponent<CapsuleCollider> ().enabled = true;
		rightpunch.GetComponent<CapsuleCollider> ().enabled = false;
		rightkick.GetComponent<CapsuleCollider> ().enabled = false;
		leftpunch.GetComponent<AudioSource> ().PlayOneShot (punchsound);
		leftkick.GetComponent<CapsuleCollider> ().enabled = false;		
	}
	/// <summary>
	/// Right kick: plays "attack2" and arms only the right-kick collider.
	/// </summary>
	void kickBtn(){
		aniControl = true;
		animator.Play ("attack2");
		animator.SetBool ("isReact", false);


		foreach (GameObject enemy in enemies) {
			if (Vector3.Distance (enemy.transform.position, transform.position) <= enemy.GetComponent<UnityEngine.AI.NavMeshAgent> ().stoppingDistance && enemy != null) {
				transform.LookAt (new Vector3 (enemy.transform.position.x, enemy.transform.position.y-0.15f, enemy.transform.position.z));


			}

		}
		foreach (GameObject benemy in benemies) {
			if (Vector3.Distance (benemy.transform.position, transform.position) <= benemy.GetComponent<UnityEngine.AI.NavMeshAgent> ().stoppingDistance && benemy != null) {
				transform.LookAt (new Vector3 (benemy.transform.position.x, benemy.transform.position.y-0.15f, benemy.transform.position.z));


			}

		}



		leftpunch.GetComponent<CapsuleCollider> ().enabled = false;
		rightpunch.GetComponent<CapsuleCollider> ().enabled = false;
		rightkick.GetComponent<CapsuleCollider> ().enabled = true;
		rightkick.GetComponent<AudioSource> ().PlayOneShot (punchsound);
		leftkick.GetComponent<CapsuleCollider> ().enabled = false;		
	}

	/// <summary>
	/// Left kick: plays "attack4" and arms only the left-kick collider.
	/// </summary>
	void kickBtn2(){
		aniControl = true;
		animator.Play ("attack4");
		animator.SetBool ("isReact", false);


		foreach (GameObject enemy in enemies) {
			if (Vector3.Distance (enemy.transform.position, transform.position) <= enemy.GetComponent<UnityEngine.AI.NavMeshAgent> ().stoppingDistance && enemy != null) {
				transform.LookAt (new Vector3 (enemy.transform.position.x, enemy.transform.position.y - 0.15f, enemy.transform.position.z));

			}

		}
		foreach (GameObject benemy in benemies) {
			if (Vector3.Distance (benemy.transform.position, transform.position) <= benemy.GetComponent<UnityEngine.AI.NavMeshAgent> ().stoppingDistance && benemy != null) {
				transform.LookAt (new Vector3 (benemy.transform.position.x, benemy.transform.position.y - 0.15f, benemy.transform.position.z));

			}

		}

		leftpunch.GetComponent<CapsuleCollider> ().enabled = false;
		rightpunch.GetComponent<CapsuleCollider> ().enabled = false;
		rightkick.GetComponent<CapsuleCollider> ().enabled = false;
		leftkick.GetComponent<CapsuleCollider> ().enabled = true;
		leftkick.GetComponent<AudioSource> ().PlayOneShot (punchsound);
	}

	/// <summary>
	/// Turns both eye-laser LineRenderers and the TargetDefiner on; Laseroff turns them off one
	/// second later.
	/// </summary>
	void B_Fire(){
		aniControl = true;
		iseyeslaser = true;
		animator.Play ("idle");
		EyeLasers.GetComponent<TargetDefiner>().enabled = true;
		EyeLasers.transform.GetChild (0).gameObject.GetComponent<LineRenderer>().enabled = true;
		EyeLasers.transform.GetChild (1).gameObject.GetComponent<LineRenderer>().enabled = true;
		// Started by name, so a repeat press within the second starts a second timer, and the
		// first timer to finish still switches the lasers off.
		StartCoroutine ("Laseroff");
	}
	/// <summary>
	/// Flying attack: unlike the single-limb attacks it arms both kick colliders at once, while
	/// both punches stay off.
	/// </summary>
	void Fly(){
		aniControl = true;
		animator.Play ("Fly");

		foreach (GameObject enemy in enemies) {
			if (Vector3.Distance (enemy.transform.position, transform.position) <= enemy.GetComponent<UnityEngine.AI.NavMeshAgent> ().stoppingDistance && enemy != null) {
				transform.LookAt (new Vector3 (enemy.transform.position.x, enemy.transform.position.y-0.15f, enemy.transform.position.z));

			}

		}
		foreach (GameObject benemy in benemies) {
			if (Vector3.Distance (benemy.transform.position, transform.position) <= benemy.GetComponent<UnityEngine.AI.NavMeshAgent> ().stoppingDistance && benemy != null) {
				transform.LookAt (new Vector3 (benemy.transform.position.x, benemy.transform.position.y - 0.15f, benemy.transform.position.z));

			}

		}

		leftpunch.GetComponent<CapsuleCollider> ().enabled = false;
		rightpunch.GetComponent<CapsuleCollider> ().enabled = false;
		rightkick.GetComponent<CapsuleCollider> ().enabled = true;
		leftkick.GetComponent<CapsuleCollider> ().enabled = true;
		leftkick.GetComponent<AudioSource> ().PlayOneShot (punchsound);
	}
	/// <summary>
	/// Enters flight: lifts the player 10 units, tells the camera to follow in flight and swaps the
	/// button panel so only child 6 of btns stays visible.
	/// </summary>
	void Fly_Girl(){
		aniControl = true;
		isFlying = true;
		animator.Play ("Flying Mode");
		GameObject.FindWithTag ("maincamera2").SendMessageUpwards ("f_herofly");
		transform.position = new Vector3 (transform.position.x, transform.position.y + 10f, transform.position.z);
		Fbtn.SetActive(false);
		// Children 0–5 and 7 of btns are hidden and child 6 shown; OnControllerColliderHit
		// restores exactly this set on landing, so the two lists must stay in step.
		btns.transform.GetChild (0).gameObject.SetActive (false);
		btns.transform.GetChild (1).gameObject.SetActive (false);
		btns.transform.GetChild (2).gameObject.SetActive (false);
		btns.transform.GetChild (3).gameObject.SetActive (false);
		btns.transform.GetChild (4).gameObject.SetActive (false);
		btns.transform.GetChild (5).gameObject.SetActive (false);
		btns.transform.GetChild (6).gameObject.SetActive (true);
		btns.transform.GetChild (7).gameObject.SetActive (false);
		cashbar.SetActive (true);
	}

	/// <summary>
	/// Switches from the walking joystick (joy1) to the running one (joy2) and hides btn1;
	/// sprinting stays true until Start resets it.
	/// </summary>
	public void runBtn()
	{
		sprinting = true;
		joy1.SetActive (false);
		joy2.SetActive (true);
		btn1.SetActive (false);
	}
	/// <summary>
	/// Alternates camera modes: the first call sends "f_herostart", the second sends "f_herofly"
	/// and resets the counter, so a third call sends "f_herostart" again.
	/// </summary>
	void CamChange()
	{
		camchangecount++; 
				if (camchangecount == 1) {
					GameObject.FindWithTag ("maincamera2").SendMessageUpwards ("f_herostart");
				}
				if (camchangecount == 2) {
					camchangecount = 0;
					GameObject.FindWithTag ("maincamera2").SendMessageUpwards ("f_herofly");
				
		}
	}

	/// <summary>
	/// Hits count only while the Animator found on this object or a parent is in a state tagged
	/// "Action"; &amp;&amp; binds before ||, so the test reads (Enemy and Action) or (BEnemy and
	/// Action).
	/// </summary>
	void OnCollisionEnter(Collision hit)
	{
		if (hit.collider.tag == "Enemy" && transform.GetComponentInParent<Animator> ().GetCurrentAnimatorStateInfo (0).IsTag ("Action") ||  hit.collider.tag == "BEnemy" && transform.GetComponentInParent<Animator> ().GetCurrentAnimatorStateInfo (0).IsTag ("Action")) {
			print ("Hit with " + hit.collider.name);
			hit.collider.gameObject.GetComponent<Animator> ().Play ("hit");
			hit.gameObject.GetComponent<AudioSource> ().PlayOneShot (hitsound);
			// Each qualifying contact removes one life from the enemy's EnemyController, so a limb
			// that touches twice during one swing deals two hits.
			hit.gameObject.GetComponent<EnemyController> ().enemylifecount--;
			// The enemy's own blood prefab is spawned 1 unit above its pivot and destroyed after
			// one second.
			GameObject particle = Instantiate (hit.gameObject.GetComponent<EnemyController> ().bloodparticles,new Vector3(hit.transform.position.x, hit.transform.position.y+1f, hit.transform.position.z), hit.transform.rotation);
			Destroy (particle, 1f);
		} 

	}

	/// <summary>
	/// When contact with an enemy ends, the CapsuleCollider on this script's object is turned off,
	/// so it cannot hit again until an attack method enables it.
	/// </summary>
	void OnCollisionExit(Collision hit){
		if (hit.collider.tag == "Enemy" || hit.collider.tag == "BEnemy") {
			print ("Hit with " + hit.collider.name);
			GetComponent<CapsuleCollider> ().enabled = false;
		}
	}

	/// <summary>
	/// Handles contacts made by the CharacterController, which reports hits through this callback
	/// instead of OnCollisionEnter.
	/// </summary>
	void OnControllerColliderHit(ControllerColliderHit hit){
		if (hit.collider.tag == "Cash") {
			hit.collider.gameObject.GetComponent<AudioSource> ().PlayOneShot (cashcollection);
			Destroy (hit.collider.gameObject);
			// Each cash pickup adds 100, e.g. three pickups make TotalCash 300; the pickup is
			// destroyed so it cannot be collected twice.
			TotalCash += 100;

		}
		// Touching traffic stops the hit car's CharterScript; the start coroutine later re-enables
		// it on c1 and c2, not on the car that was hit.
		if(hit.collider.tag == "traffic"){
			hit.gameObject.GetComponent<CharterScript> ().enabled = false;
			StartCoroutine ("start");
		}
		// Only raises isBomb; nothing in this class clears it except Start.
		if (hit.collider.tag == "chair") {
			isBomb = true;
			}
		// Landing is detected only while isFlying, so ordinary walking on the ground does not
		// rerun the UI restore below.
		if (hit.collider.tag == "ground" && isFlying)
		{
			Fbtn.SetActive(true);
			isFlying = false;
			btns.transform.GetChild (0).gameObject.SetActive (true);
			btns.transform.GetChild (1).gameObject.SetActive (true);
			btns.transform.GetChild (2).gameObject.SetActive (true);
			btns.transform.GetChild (3).gameObject.SetActive (true);
			btns.transform.GetChild (4).gameObject.SetActive (true);
			btns.transform.GetChild (5).gameObject.SetActive (true);
			btns.transform.GetChild (6).gameObject.SetActive (false);
			btns.transform.GetChild (7).gameObject.SetActive (true);
			cashbar.SetActive (false);
			transform.GetComponent<Animator> ().Play ("idle");
			// Returns the camera from flight mode to its normal target.
			GameObject.FindWithTag ("maincamera2").SendMessageUpwards ("SetTar2");
		}


	}
	/// <summary>
	/// Waits 10 seconds, then resumes the two cars in c1 and c2.
	/// </summary>
	IEnumerator start(){
		yield return new WaitForSeconds (10f);
		c1.GetComponent<CharterScript> ().enabled = true;
		c2.GetComponent<CharterScript> ().enabled = true;
	}

	/// <summary>
	/// After 5 seconds resumes the hit car's CharterScript and the tyrerotate components on its
	/// first four children.
	/// </summary>
	IEnumerator TrafficOn(ControllerColliderHit hit){
		yield return new WaitForSeconds (5f);
		hit.transform.GetComponent<CharterScript> ().enabled = true;
		hit.transform.GetChild (0).GetComponent<tyrerotate> ().enabled = true;
		hit.transform.GetChild (1).GetComponent<tyrerotate> ().enabled = true;
		hit.transform.GetChild (2).GetComponent<tyrerotate> ().enabled = true;
		hit.transform.GetChild (3).GetComponent<tyrerotate> ().enabled = true;
	}

	/// <summary>
	/// Same as TrafficOn, but for cars whose wheels use tyrerotate1.
	/// </summary>
	IEnumerator TrafficOn1(ControllerColliderHit hit){
		yield return new WaitForSeconds (5f);
		hit.transform.GetComponent<CharterScript> ().enabled = true;
		hit.transform.GetChild (0).GetComponent<tyrerotate1> ().enabled = true;
		hit.transform.GetChild (1).GetComponent<tyrerotate1> ().enabled = true;
		hit.transform.GetChild (2).GetComponent<tyrerotate1> ().enabled = true;
		hit.transform.GetChild (3).GetComponent<tyrerotate1> ().enabled = true;
	}



	/// <summary>
	/// WaitForSeconds counts scaled time, so these waits run only because Time.timeScale is still
	/// above zero until the last line sets it to 0.
	/// </summary>
	IEnumerator LevelComplete(){
		if (islevelcomplete) {
			yield break;
		}
		islevelcomplete = true;
		yield return  new WaitForSeconds (0.01f);
		// The control panel, joysticks and pause button are hidden first so no input arrives
		// during the two-second delay before the dialog.
		btns.SetActive (false);
		joysticks.SetActive (false);
		pasuebtn.SetActive (false);
		yield return  new WaitForSeconds (2f);
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs>().Dia_Success();
		// Setting timeScale to 0 freezes scaled time while the success dialog is shown; Start does
		// not restore it.
		Time.timeScale = 0;	
	}

	/// <summary>
	/// Variant ending: silences the plane's audio after 2 seconds, then shows the success dialog 3
	/// seconds later, 5 seconds in total, and pauses the game.
	/// </summary>
	IEnumerator LevelComplete2(){
		yield return  new WaitForSeconds (2f);
		plane.GetComponent<AudioSource> ().enabled = false;
		yield return  new WaitForSeconds (3f);
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs>().Dia_Success();
		Time.timeScale = 0;	
	}
	IEnumerator Laseroff(){
		yield return new WaitForSeconds (1f);
		iseyeslaser = false;
		EyeLasers.GetComponent<TargetDefiner>().enabled = false;
		EyeLasers.transform.GetChild (0).gameObject.GetComponent<LineRenderer>().enabled = false;
		EyeLasers.transform.GetChild (1).gameObject.GetComponent<LineRenderer>().enabled = false;
	}
	/// <summary>
	/// Hides the bomb message after 3 seconds and sets isBombmessage so other code can tell it has
	/// already been shown.
	/// </summary>
	IEnumerator textoffbomb(){
		yield return new WaitForSeconds (3f);
		isBombmessage = true;
		BombMessage.gameObject.SetActive (false);

	}
	/// <summary>
	/// Public so it can be set in the Inspector; fireSound is assigned in Start from this object's
	/// AudioSource.
	/// </summary>
	public float firePower;
	public AudioSource fireSound;

}
