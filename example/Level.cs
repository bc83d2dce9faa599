/*
 * Builds one playable scene by hand: the constructor empties the host, then creates each object
 * with Make, which names, tags and parents it before adding its components, and links the game's
 * scripts to each other through their public fields. AddComponent runs Awake at once on an active
 * object, so each script's Awake still sees its fields unset. The assignments made later in the
 * constructor are in place before Start, which the host runs on the first Host.Frame. Run advances
 * time in quarter-second frames and Shown lists a parent's visible children; the driving program
 * uses both to play and report.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// Plays the part of Unity's scene loading for level 3 (target: 10 kills): creates the level's
/// objects from the game's scripts on the engine stand-in and wires them as the scene would.
/// </summary>
public class Level
{
	public GameObject hero, enemyPrefab, car, cash, ground, walker;
	public HeroController heroController;
	public EnemySpawner1 spawner;
	public CameraTarget cameraTarget;
	public GameObject successDialog;
	public fire cannon;

	public Level()
	{
		// Clear empties the object, coroutine and pending-destroy lists and sets time back to zero
		// and Time.timeScale to 1, so objects of an earlier Level no longer receive frames.
		Host.Clear();
		// Set before any component is added, so Awake calls made by AddComponent already read this
		// level number.
		Application.loadedLevel = 3;

		// The "MainCamera" tag lets GameObject.FindWithTag("MainCamera") return this object, which
		// carries both herohealth and GameDialogs.
		GameObject mainCamera = Make("Main Camera", "MainCamera", null, typeof(herohealth), typeof(GameDialogs), typeof(CursorLockHide));
		successDialog = Make("Success dialog", null, null);
		// Hidden from the start; GameDialogs.Dia_Success sets it active.
		successDialog.SetActive(false);
		mainCamera.GetComponent<GameDialogs>().successDialog = successDialog;

		cameraTarget = Make("Hero camera", "maincamera2", null, typeof(CameraTarget)).GetComponent<CameraTarget>();
		cameraTarget.transform.position = new Vector3(0, 3, -8);
		cameraTarget.m_FootTarget = Make("Look point on foot", null, null).transform;
		cameraTarget.m_FootTarget.position = new Vector3(0, 1, 0);
		cameraTarget.m_FlyTarget = Make("Look point in flight", null, null).transform;
		cameraTarget.m_FlyTarget.position = new Vector3(0, 11, 0);
		// The camera starts on the foot target; the program tells which target is in use by the
		// name of m_TargetOffset.
		cameraTarget.m_TargetOffset = cameraTarget.m_FootTarget;

		// The hero: the four limbs are children 0 to 3, the eye line child 4, the eye lasers child 5.
		hero = Make("Hero", null, null, typeof(Animator), typeof(AudioSource), typeof(CapsuleCollider), typeof(CharacterController), typeof(HeroController));
		Animator animator = hero.GetComponent<Animator>();
		// With these entries, GetCurrentAnimatorStateInfo reports the tag "Action" while one of
		// these states plays; any other state, or none yet, gives a null tag.
		foreach (string attack in new[] { "punch", "attack1", "attack2", "attack4", "Fly" })
			animator.stateTags[attack] = "Action";
		HeroController h = heroController = hero.GetComponent<HeroController>();
		GameObject[] limbs = new GameObject[4];
		string[] limbNames = { "Right punch", "Left punch", "Right kick", "Left kick" };
		// Setting Transform.parent appends to the hero's child list, so creating the limbs before
		// any other child keeps them at indices 0 to 3.
		for (int i = 0; i < 4; i++)
			limbs[i] = Make(limbNames[i], null, hero.transform, typeof(CapsuleCollider), typeof(AudioSource));
		(h.rightpunch, h.leftpunch, h.rightkick, h.leftkick) = (limbs[0], limbs[1], limbs[2], limbs[3]);
		Make("Eye line", null, hero.transform, typeof(LineRenderer));
		h.EyeLasers = Make("Eye lasers", null, hero.transform, typeof(TargetDefiner));
		// Starts off; the program reads this flag to tell whether the eye lasers are firing.
		h.EyeLasers.GetComponent<TargetDefiner>().enabled = false;
		for (int i = 0; i < 2; i++)
			Make("Laser " + i, null, h.EyeLasers.transform, typeof(LineRenderer)).GetComponent<LineRenderer>().enabled = false;

		h.btns = Make("Buttons", null, null);
		// Eight children at indices 0 to 7 in creation order; 0 to 5 are handed to ExitCar below,
		// and index 6 starts hidden, so Shown leaves it out of its list.
		for (int i = 0; i < 8; i++)
			Make("Button " + i, null, h.btns.transform);
		h.btns.transform.GetChild(6).gameObject.SetActive(false);
		h.Fbtn = Make("Fly button", null, null);
		h.joy1 = Make("Joystick", null, null);
		h.joy2 = Make("Sprint joystick", null, null);
		h.joy2.SetActive(false);
		h.btn1 = Make("Sprint button", null, null);
		h.pasuebtn = Make("Pause button", null, null);
		h.joysticks = Make("Joysticks", null, null);
		h.cashbar = Make("Cash bar", null, null);
		h.cashbar.SetActive(false);
		h.KilledEnemies = Make("Kills", null, null, typeof(Text)).GetComponent<Text>();
		h.c1 = Make("Traffic car 1", "traffic", null, typeof(CharterScript), typeof(CapsuleCollider));
		h.c2 = Make("Traffic car 2", "traffic", null, typeof(CharterScript), typeof(CapsuleCollider));

		// Enemies: a prefab with its lives and blood, released by the spawner at its points.
		foreach (float x in new[] { -10f, 0f, 10f })
			Make("Spawn point", "B spawn position", null).transform.position = new Vector3(x, 0, 20);
		// Parts instead of Make, because Host.Prefab has already created the object. Its prefab
		// flag keeps it out of activeInHierarchy, so its scripts get no Awake or Update, and
		// FindGameObjectsWithTag("Enemy") returns only the clones, not this object.
		enemyPrefab = Parts(Host.Prefab("Enemy"), typeof(Animator), typeof(NavMeshAgent), typeof(AudioSource), typeof(CapsuleCollider), typeof(EnemyController));
		enemyPrefab.tag = "Enemy";
		enemyPrefab.GetComponent<NavMeshAgent>().stoppingDistance = 2;
		// Two lives; the program's Defeat sends one contact per life.
		enemyPrefab.GetComponent<EnemyController>().enemylifecount = 2;
		enemyPrefab.GetComponent<EnemyController>().bloodparticles = Host.Prefab("Blood");
		// Children of the prefab: Make sets the parent before adding components, so these get no
		// Awake either, and Instantiate copies them along with the enemy.
		Make("Body", null, enemyPrefab.transform);
		Make("Attack sound", null, enemyPrefab.transform, typeof(AudioSource)).GetComponent<AudioSource>().enabled = false;
		// The program later takes ten released enemies, indices 0 to 9, after running 11 seconds.
		spawner = Make("Enemy spawner", null, null, typeof(EnemySpawner1)).GetComponent<EnemySpawner1>();
		(spawner.Player, spawner.enemies, spawner.eneCount, spawner.startWait, spawner.spawnWait) = (hero, new[] { enemyPrefab }, 10, 1, 0.5f);

		// A car to enter and leave, with the controls that its scripts switch.
		car = Make("Car", null, null, typeof(RCCCarControllerV2), typeof(Rigidbody), typeof(CharterScript), typeof(carenter1), typeof(MapMarker), typeof(EnterCar), typeof(ExitCar));
		// The car starts parked: its controller and carenter1 are off and its Rigidbody is
		// kinematic.
		car.GetComponent<RCCCarControllerV2>().enabled = false;
		car.GetComponent<carenter1>().enabled = false;
		car.GetComponent<Rigidbody>().isKinematic = true;
		GameObject backup = Make("Player backup", null, null), carCamera = Make("Car camera", null, null);
		backup.SetActive(false);
		carCamera.SetActive(false);
		GameObject carControls = Make("Car controls", null, null), heroControls = Make("Hero controls", null, null);
		for (int i = 0; i < 6; i++)
			Make("Car button " + i, null, carControls.transform, typeof(Image)).GetComponent<Image>().enabled = false;
		GameObject enterButton = Make("Enter button", null, null), exitButton = Make("Exit button", null, null);
		// Only the enter button starts shown; the program prints both flags after CarEnter and
		// after CarExit.
		exitButton.SetActive(false);
		// EnterCar and ExitCar are given the same car, hero, backup, cameras, control groups and
		// buttons, so both act on one shared set of objects.
		EnterCar enter = car.GetComponent<EnterCar>();
		(enter.vehicle, enter.Player, enter.PlayerBackup, enter.Pcam1, enter.carcam2) = (car, hero, backup, cameraTarget.gameObject, carCamera);
		(enter.Ccontrol, enter.Pcontrol, enter.joy, enter.Fbtn, enter.EnterB, enter.ExitB) = (carControls, heroControls, h.joysticks, h.Fbtn, enterButton, exitButton);
		ExitCar exit = car.GetComponent<ExitCar>();
		(exit.vehicle, exit.Player, exit.PlayerBackup, exit.Pcam1, exit.carcam2) = (car, hero, backup, cameraTarget.gameObject, carCamera);
		(exit.Ccontrol, exit.Pcontrol, exit.joy, exit.EnterB, exit.ExitB) = (carControls, heroControls, h.joysticks, enterButton, exitButton);
		// Buttons 0 to 5 become ExitCar's P1, P2, K1, K2, F1 and F2 buttons in that order; buttons
		// 6 and 7 are not passed to it.
		Transform b = h.btns.transform;
		(exit.P1btn, exit.P2btn, exit.K1btn, exit.K2btn, exit.F1btn, exit.F2btn) = (b.GetChild(0).gameObject, b.GetChild(1).gameObject, b.GetChild(2).gameObject, b.GetChild(3).gameObject, b.GetChild(4).gameObject, b.GetChild(5).gameObject);

		// The program sends this collider to the hero as a contact and then checks whether this
		// object was destroyed.
		cash = Make("Cash", "Cash", null, typeof(AudioSource), typeof(CapsuleCollider));
		ground = Make("Ground", "ground", null, typeof(CapsuleCollider));

		// The cannon: its cannonball prefab spawns fire on what it hits.
		GameObject ball = Parts(Host.Prefab("Cannonball"), typeof(Rigidbody), typeof(firekill));
		// Clone copies the tag onto each fired ball, so FindWithTag("cannonball") finds a flying
		// clone while the prefab itself stays out of the search.
		ball.tag = "cannonball";
		ball.GetComponent<firekill>().fireBall = Host.Prefab("Fire");
		cannon = Make("Cannon", null, null, typeof(AudioSource), typeof(TargetDefiner), typeof(fire)).GetComponent<fire>();
		// Starts off; the program reports this flag after Shootfire.
		cannon.GetComponent<TargetDefiner>().enabled = false;
		(cannon.cannonBall, cannon.Player, cannon.firePower) = (ball, hero, 500);
		walker = Make("Walker", "walkers", null, typeof(Animation), typeof(CharterScript), typeof(CapsuleCollider));
	}

	/// <summary>A scene object with its tag, parent and components, added in that order.</summary>
	public static GameObject Make(string name, string tag, Transform parent, params Type[] parts)
	{
		// A null tag falls back to "Untagged", the same value a new GameObject starts with.
		GameObject go = new GameObject(name) { tag = tag ?? "Untagged" };
		// The parent is set before the components are added, so under an inactive parent or a
		// prefab, AddComponent skips Awake for the new scripts.
		go.transform.parent = parent;
		return Parts(go, parts);
	}

	static GameObject Parts(GameObject go, params Type[] parts)
	{
		foreach (Type part in parts)
			go.AddComponent(part);
		return go;
	}

	/// <summary>Runs frames of a quarter second for the given time.</summary>
	public static void Run(float seconds)
	{
		// Each frame is 0.25 s before Time.timeScale is applied. Run(11) gives 44 frames and
		// Run(0.75) gives three; a length that is not a multiple of 0.25 rounds up, so Run(0.3)
		// gives two, and Run(0) gives none.
		for (float t = 0; t < seconds - 0.001f; t += 0.25f)
			Host.Frame(0.25f);
	}

	/// <summary>Which of an object's children are shown.</summary>
	public static string Shown(GameObject parent)
	{
		// Uses activeSelf, so an active child under a hidden parent still counts. Children come in
		// creation order, and an empty string means none is shown.
		List<string> shown = new List<string>();
		foreach (Transform child in parent.transform)
			if (child.gameObject.activeSelf)
				shown.Add(child.name);
		return string.Join(", ", shown);
	}
}
