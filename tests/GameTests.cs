/*
 * Runs the game's scripts through xUnit tests: each test builds a scene, either the full level
 * from Started or a bare one after Host.Clear filled with Level.Make, then sends messages or calls
 * script methods, advances the game with Level.Run and asserts on objects and on the scripts'
 * static fields. Statics such as HeroController.vehicletaken, KilledEnemyCount, the carenter flags
 * and herohealth.lifeEnd keep their values from one test to the next, so tests set the ones they
 * read. Assertions between successive Run calls pin down when a timed effect starts or ends.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's scene and the game's statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each thing the game does, through the level that the example builds from the
/// game's scripts.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Builds the full level and runs it for a quarter second before returning, so a test starts
	/// from a level that has already been updated.
	/// </summary>
	static Level Started()
	{
		Level level = new Level();
		Level.Run(0.25f);
		return level;
	}

	/// <summary>
	/// Clones the level's enemy prefab at (x, 0, z) with no rotation; the tag chooses which hero
	/// rules apply, "Enemy" or "BEnemy".
	/// </summary>
	static GameObject EnemyAt(Level level, float x, float z, string tag = "Enemy")
	{
		GameObject enemy = GameObject.Instantiate(level.enemyPrefab, new Vector3(x, 0, z), Quaternion.Euler(0, 0, 0));
		enemy.tag = tag;
		return enemy;
	}

	/// <summary>
	/// OnCollisionEnter gets a Collision and any other message name a ControllerColliderHit, both
	/// built from the other object's CapsuleCollider, so that object needs one.
	/// </summary>
	static void Contact(GameObject hero, string message, GameObject other) =>
		hero.SendMessage(message, message == "OnCollisionEnter" ? new Collision(other.GetComponent<CapsuleCollider>()) : new ControllerColliderHit(other.GetComponent<CapsuleCollider>()));

	[Theory]
	[InlineData(typeof(EnemySpawner1), "B spawn position", 20f)]
	[InlineData(typeof(EnemySpawner2), "Police spawn position", 20f)]
	[InlineData(typeof(EnemySpawner3), "Police spawn position", 0f)]
	[InlineData(typeof(EnemySpawner4), "T spawn position", 20f)]
	[InlineData(typeof(EnemySpawner5), "Gun spawn position", 20f)]
	public void SpawnerReleasesEnemiesInOrderAndPassesPointsNearThePlayer(Type type, string pointTag, float firstX)
	{
		Host.Clear();
		// A point with a different tag, which no spawner should use.
		Level.Make("Other point", "Other spawn position", null);
		foreach (float x in new[] { 0f, 20f, 40f })
			Level.Make("Point", pointTag, null).transform.position = new Vector3(x, 0, 0);
		// The player stands at x 5, five units from the point at x 0 and fifteen from the one at x
		// 20.
		GameObject player = Level.Make("Hero", null, null);
		player.transform.position = new Vector3(5, 0, 0);
		GameObject prefab = Host.Prefab("Enemy");
		prefab.tag = "Enemy";
		// dynamic because the five spawner types share member names but no common type.
		dynamic spawner = Level.Make("Spawner", null, null, type).GetComponent<MonoBehaviour>();
		(spawner.Player, spawner.enemies, spawner.eneCount) = (player, new[] { prefab }, 3);
		// Three seconds lets all three enemies (eneCount) be released.
		Level.Run(3);
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
		// Expected order: the enemy meant for the point at x 0, next to the player, appears at x
		// 20 instead, except for EnemySpawner3, whose firstX is 0.
		Assert.Equal(new[] { firstX, 20, 40 }, enemies.Select(e => e.transform.position.x));
		Assert.All(enemies, e => Assert.Equal("Enemies", e.transform.parent.name));
		// Respawning zero enemies must leave the count at 3; respawning two raises it to 5.
		spawner.reSpawnEnemies(0);
		Level.Run(2);
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("Enemy").Length);
		spawner.reSpawnEnemies(2);
		Level.Run(2);
		Assert.Equal(5, GameObject.FindGameObjectsWithTag("Enemy").Length);
	}

	[Theory]
	[InlineData(typeof(EnemySpawner1), "B spawn position")]
	[InlineData(typeof(EnemySpawner2), "Police spawn position")]
	[InlineData(typeof(EnemySpawner3), "Police spawn position")]
	[InlineData(typeof(EnemySpawner4), "T spawn position")]
	[InlineData(typeof(EnemySpawner5), "Gun spawn position")]
	public void SpawnerWithOnePointAndNoPlayerUsesThatPoint(Type type, string pointTag)
	{
		Host.Clear();
		// One point at x 7 and no player, so every enemy must appear there.
		Level.Make("Point", pointTag, null).transform.position = new Vector3(7, 0, 0);
		GameObject prefab = Host.Prefab("Enemy");
		prefab.tag = "Enemy";
		dynamic spawner = Level.Make("Spawner", null, null, type).GetComponent<MonoBehaviour>();
		(spawner.enemies, spawner.eneCount) = (new[] { prefab }, 2);
		Level.Run(3);
		Assert.Equal(new[] { 7f, 7f }, GameObject.FindGameObjectsWithTag("Enemy").Select(e => e.transform.position.x));
	}

	[Theory]
	[InlineData(typeof(EnterCar), typeof(carenter1), 5, true)]
	[InlineData(typeof(EnterCar1), typeof(carenter2), 2, true)]
	[InlineData(typeof(EnterCar2), typeof(carenter3), 4, true)]
	[InlineData(typeof(EnterCar3), typeof(carenter4), 1, false)]
	[InlineData(typeof(EnterCar4), typeof(carenter5), 3, true)]
	public void CarEnterHandsControlToTheCar(Type entry, Type flagPart, int vehicle, bool clearsMarker)
	{
		// Each row pairs an entry script with its flag component and the vehicle number it sets.
		Level level = Started();
		// Clears the five static hide flags, which an earlier test may have set.
		carenter1.YEHide = carenter2.WEHide = carenter3.REHide = carenter4.EHide = carenter5.GEHide = false;
		GameObject car = level.car;
		EnterCar wired = car.GetComponent<EnterCar>();
		// EnterCar reuses the carenter1 already on the car; the other entry types get their flag
		// component added.
		Behaviour part = entry == typeof(EnterCar) ? car.GetComponent<carenter1>() : (Behaviour)car.AddComponent(flagPart);
		// Disabled first so the test can see CarEnter turn it back on.
		part.enabled = false;
		dynamic enter = car.AddComponent(entry);
		// Copies each public field of the car's own EnterCar onto the new component by name, so
		// every variant drives the same objects; GetField returns null for a variant missing a
		// field, and SetValue then throws.
		foreach (var field in typeof(EnterCar).GetFields())
			entry.GetField(field.Name).SetValue(enter, field.GetValue(wired));
		enter.CarEnter();
		Assert.Equal(vehicle, HeroController.vehicletaken);
		// Each flag component has exactly one static field, and CarEnter must set it.
		Assert.True((bool)flagPart.GetFields().Single(f => f.IsStatic).GetValue(null));
		Assert.True(part.enabled);
		Assert.True(car.GetComponent<RCCCarControllerV2>().enabled);
		Assert.False(car.GetComponent<CharterScript>().enabled);
		Assert.False(car.GetComponent<Rigidbody>().isKinematic);
		Assert.False(level.hero.activeSelf);
		Assert.Same(car.transform, level.hero.transform.parent);
		// Only the EnterCar3 row expects the map marker to stay active.
		Assert.Equal(!clearsMarker, car.GetComponent<MapMarker>().isActive);
		Assert.False(wired.Pcam1.activeSelf || wired.Pcontrol.activeSelf || wired.joy.activeSelf || wired.Fbtn.activeSelf || wired.EnterB.activeSelf);
		Assert.True(wired.carcam2.activeSelf && wired.ExitB.activeSelf && wired.PlayerBackup.activeSelf);
		// Exactly these five car buttons, in child order, must end up with their images enabled.
		Assert.Equal("Car button 0, Car button 1, Car button 2, Car button 3, Car button 5",
			string.Join(", ", from Transform b in wired.Ccontrol.transform where b.GetComponent<Image>().enabled select b.name));
	}

	[Fact]
	public void CarExitUndoesCarEnter()
	{
		Level level = Started();
		EnterCar enter = level.car.GetComponent<EnterCar>();
		// Enter first, so the exit has state to undo.
		enter.CarEnter();
		level.car.GetComponent<ExitCar>().CarExit();
		Assert.Equal(0, HeroController.vehicletaken);
		Assert.False(carenter1.YEHide);
		Assert.False(level.car.GetComponent<RCCCarControllerV2>().enabled || level.car.GetComponent<carenter1>().enabled);
		Assert.True(level.hero.activeSelf);
		Assert.Null(level.hero.transform.parent);
		Assert.True(enter.EnterB.activeSelf);
		Assert.False(enter.ExitB.activeSelf);
		Assert.True(level.car.GetComponent<MapMarker>().isActive && enter.Pcam1.activeSelf && enter.joy.activeSelf);
		Assert.False(enter.carcam2.activeSelf || enter.PlayerBackup.activeSelf);
		// No car control button may keep its image enabled after leaving.
		Assert.DoesNotContain(enter.Ccontrol.transform.Cast<Transform>(), b => b.GetComponent<Image>().enabled);
	}

	[Theory]
	[InlineData("punchBtn", "Right punch", "Enemy")]
	[InlineData("punchBtn2", "Left punch", "BEnemy")]
	[InlineData("kickBtn", "Right kick", "Enemy")]
	[InlineData("kickBtn", "Right kick", "BEnemy")]
	[InlineData("kickBtn2", "Left kick", "Enemy")]
	[InlineData("kickBtn2", "Left kick", "BEnemy")]
	[InlineData("Fly", "Right kick, Left kick", "BEnemy")]
	public void AttackLeavesItsOwnLimbsOnAndFacesAnEnemyInReach(string attack, string limbs, string enemyTag)
	{
		// Each row names the attack message, the limbs whose colliders must stay enabled and the
		// enemy tag; Fly is tested only against a BEnemy.
		Level level = Started();
		HeroController h = level.heroController;
		EnemyAt(level, -1, 1, enemyTag);
		// Gives the hero a quarter second to notice the new enemy before attacking.
		Level.Run(0.25f);
		level.hero.SendMessage(attack);
		GameObject[] all = { h.rightpunch, h.leftpunch, h.rightkick, h.leftkick };
		Assert.Equal(limbs, string.Join(", ", all.Where(l => l.GetComponent<CapsuleCollider>().enabled).Select(l => l.name)));
		// The enemy sits at x -1, z 1; the yaw facing that way from the origin is -45 degrees,
		// read back as 315.
		Assert.Equal(315, level.hero.transform.localEulerAngles.y, 2);
	}

	[Theory]
	[InlineData("Enemy")]
	[InlineData("BEnemy")]
	public void HitLandsOnlyDuringAnActionState(string enemyTag)
	{
		Level level = Started();
		GameObject enemy = EnemyAt(level, 1, 1, enemyTag);
		GameObject blood = Host.Prefab("Blood");
		blood.tag = "Blood";
		enemy.GetComponent<EnemyController>().bloodparticles = blood;
		Animator animator = level.hero.GetComponent<Animator>();
		// In idle a contact must not hurt the enemy: its life stays at 2; in attack2 it drops to 1
		// and the enemy plays hit.
		animator.Play("idle");
		Contact(level.hero, "OnCollisionEnter", enemy);
		Assert.Equal(2, enemy.GetComponent<EnemyController>().enemylifecount);
		animator.Play("attack2");
		Contact(level.hero, "OnCollisionEnter", enemy);
		Assert.Equal(1, enemy.GetComponent<EnemyController>().enemylifecount);
		Assert.True(enemy.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("hit"));
		// Blood must still exist at 0.75 s and be gone by 1 s.
		Level.Run(0.75f);
		Assert.Single(GameObject.FindGameObjectsWithTag("Blood"));
		Level.Run(0.25f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Blood"));
	}

	[Theory]
	[InlineData(3, 10, true)]
	[InlineData(3, 9, false)]
	[InlineData(2, 10, false)]
	public void KillIsCountedOnceAndTheTargetCompletesTheLevel(int loadedLevel, int kills, bool completes)
	{
		// With loadedLevel 3 and the count preset to kills - 1, one kill reaches 10 and completes;
		// 9 kills, or level 2, does not.
		Level level = Started();
		Application.loadedLevel = loadedLevel;
		HeroController.KilledEnemyCount = kills - 1;
		GameObject enemy = EnemyAt(level, 1, 1);
		level.hero.SendMessage("punchBtn");
		// The second contact on the same enemy must not be counted again, so the count rises by
		// exactly one.
		Contact(level.hero, "OnCollisionEnter", enemy);
		Contact(level.hero, "OnCollisionEnter", enemy);
		Level.Run(0.75f);
		Assert.True(enemy == null);
		Assert.Equal(kills, HeroController.KilledEnemyCount);
		Assert.Equal(kills.ToString(), level.heroController.KilledEnemies.text);
		// The button panel is hidden at once when the level completes, while the dialog waits for
		// the next two seconds.
		Assert.Equal(!completes, level.heroController.btns.activeSelf);
		Assert.False(level.successDialog.activeSelf);
		Level.Run(2);
		Assert.Equal(kills, HeroController.KilledEnemyCount);
		Assert.Equal(completes, level.successDialog.activeSelf);
		// Completion also freezes the game with timeScale 0.
		Assert.Equal(completes ? 0 : 1, Time.timeScale);
		// After the dialog is closed and time restored, one more second checks it does not reopen.
		level.successDialog.SetActive(false);
		Time.timeScale = 1;
		Level.Run(1);
		Assert.False(level.successDialog.activeSelf);
	}

	[Fact]
	public void AttackingEnemyInReachDrainsHealthUntilTheHeroDies()
	{
		Level level = Started();
		// lifeEnd is static, so it is cleared first and after use.
		herohealth.lifeEnd = false;
		herohealth health = GameObject.FindWithTag("MainCamera").GetComponent<herohealth>();
		health.lifecount = 10;
		GameObject enemy = EnemyAt(level, 1, 1);
		enemy.GetComponent<Animator>().Play("attack");
		// A second attacking enemy at (5, 5), out of reach.
		EnemyAt(level, 5, 5).GetComponent<Animator>().Play("attack");
		Level.Run(1);
		// One second of the near enemy's attack takes the life from 10 to 9.995.
		Assert.Equal(9.995f, health.lifecount, 4);
		Assert.True(enemy.transform.GetChild(1).GetComponent<AudioSource>().enabled);
		Assert.Equal("Untagged", level.hero.tag);
		health.lifecount = 50.5f;
		// Setting lifeEnd for a quarter second must kill the hero even with plenty of life left.
		herohealth.lifeEnd = true;
		Level.Run(0.25f);
		herohealth.lifeEnd = false;
		Assert.Equal("playerdead", level.hero.tag);
		Assert.False(level.hero.GetComponent<CapsuleCollider>().enabled || level.hero.GetComponent<CharacterController>().enabled);
		Assert.False(level.hero.transform.GetChild(4).GetComponent<LineRenderer>().enabled);
	}

	[Fact]
	public void ContactsPayCashStopTrafficAndArmTheBomb()
	{
		Level level = Started();
		HeroController h = level.heroController;
		// Touching cash adds 100 to TotalCash and the pickup is destroyed within a quarter second.
		Contact(level.hero, "OnControllerColliderHit", level.cash);
		Assert.Equal(100, HeroController.TotalCash);
		Level.Run(0.25f);
		Assert.True(level.cash == null);

		// c2 is stopped by hand to show that the restart after a hit also turns c2 back on.
		h.c2.GetComponent<CharterScript>().enabled = false;
		Contact(level.hero, "OnControllerColliderHit", h.c1);
		Assert.False(h.c1.GetComponent<CharterScript>().enabled);
		// Traffic must stay stopped at 9.75 s and be running again by 10.25 s.
		Level.Run(9.75f);
		Assert.False(h.c1.GetComponent<CharterScript>().enabled);
		Level.Run(0.5f);
		Assert.True(h.c1.GetComponent<CharterScript>().enabled && h.c2.GetComponent<CharterScript>().enabled);

		Assert.False(HeroController.isBomb);
		// A touched object tagged "chair" arms the bomb.
		Contact(level.hero, "OnControllerColliderHit", Level.Make("Chair", "chair", null, typeof(CapsuleCollider)));
		Assert.True(HeroController.isBomb);
	}

	[Fact]
	public void FlightLiftsTheHeroAndLandingRestoresTheButtons()
	{
		Level level = Started();
		HeroController h = level.heroController;
		string onFoot = Level.Shown(h.btns);
		// Touching the ground while on foot must leave the buttons as they were.
		Contact(level.hero, "OnControllerColliderHit", level.ground);
		Assert.Equal(onFoot, Level.Shown(h.btns));
		level.hero.SendMessage("Fly_Girl");
		// Flight lifts the hero to y 10, leaves only Button 6 shown and switches the camera to its
		// fly target.
		Assert.Equal(10, level.hero.transform.position.y);
		Assert.Equal("Button 6", Level.Shown(h.btns));
		Assert.Same(level.cameraTarget.m_FlyTarget, level.cameraTarget.m_TargetOffset);
		// Landing restores the on-foot buttons, the fly button and the foot camera target.
		Contact(level.hero, "OnControllerColliderHit", level.ground);
		Assert.Equal(onFoot, Level.Shown(h.btns));
		Assert.DoesNotContain("Button 6", onFoot);
		Assert.True(h.Fbtn.activeSelf);
		Assert.Same(level.cameraTarget.m_FootTarget, level.cameraTarget.m_TargetOffset);
	}

	[Fact]
	public void CamChangeAlternatesTheCameraTargetAndTheCameraLooksAtIt()
	{
		Level level = Started();
		CameraTarget camera = level.cameraTarget;
		// Starts from the fly target so the first CamChange goes to the foot target.
		camera.m_TargetOffset = camera.m_FlyTarget;
		level.hero.SendMessage("CamChange");
		Level.Run(0.25f);
		Assert.Same(camera.m_FootTarget, camera.m_TargetOffset);
		// A quarter second lets the camera turn; it pitches to 14.036 degrees at the foot target
		// and 315 at the fly target.
		Assert.Equal(14.036f, camera.transform.localEulerAngles.x, 2);
		level.hero.SendMessage("CamChange");
		Level.Run(0.25f);
		Assert.Same(camera.m_FlyTarget, camera.m_TargetOffset);
		Assert.Equal(315, camera.transform.localEulerAngles.x, 2);
		// No Run here: the target swaps at once when the message arrives.
		level.hero.SendMessage("CamChange");
		Assert.Same(camera.m_FootTarget, camera.m_TargetOffset);
	}

	[Fact]
	public void EyeLasersFireForOneSecond()
	{
		Level level = Started();
		GameObject lasers = level.heroController.EyeLasers;
		bool On() => lasers.GetComponent<TargetDefiner>().enabled && lasers.transform.GetChild(0).GetComponent<LineRenderer>().enabled
			&& lasers.transform.GetChild(1).GetComponent<LineRenderer>().enabled;
		// The lasers need their TargetDefiner, both beam renderers and the static flag all on.
		level.hero.SendMessage("B_Fire");
		Assert.True(On() && HeroController.iseyeslaser);
		Level.Run(0.75f);
		Assert.True(On());
		// Still on at 0.75 s and all off by 1.25 s.
		Level.Run(0.5f);
		Assert.False(lasers.GetComponent<TargetDefiner>().enabled || lasers.transform.GetChild(0).GetComponent<LineRenderer>().enabled
			|| lasers.transform.GetChild(1).GetComponent<LineRenderer>().enabled || HeroController.iseyeslaser);
	}

	[Fact]
	public void SprintSwapsTheJoysticks()
	{
		HeroController h = Started().heroController;
		// Sprinting shows joy2 and hides joy1 and btn1.
		h.runBtn();
		Assert.True(HeroController.sprinting && h.joy2.activeSelf);
		Assert.False(h.joy1.activeSelf || h.btn1.activeSelf);
	}

	[Fact]
	public void CannonFiresAfterHalfASecond()
	{
		Level level = Started();
		Animator hero = level.hero.GetComponent<Animator>();
		// The hero switches to Fly at once, but the ball must not exist at 0.25 s.
		level.cannon.Shootfire();
		Assert.True(hero.GetCurrentAnimatorStateInfo(0).IsName("Fly"));
		Level.Run(0.25f);
		Assert.Null(GameObject.FindWithTag("cannonball"));
		Level.Run(0.25f);
		// By 0.5 s the ball exists and was pushed with a relative force of 500 along z.
		Assert.Equal(500, GameObject.FindWithTag("cannonball").GetComponent<Rigidbody>().relativeForce.z);
		Assert.True(level.cannon.GetComponent<TargetDefiner>().enabled);
		// The cannon's TargetDefiner turns off by 1.5 s, while the hero returns to idle only
		// between 1.5 and 2.5 s.
		Level.Run(1);
		Assert.False(level.cannon.GetComponent<TargetDefiner>().enabled);
		Assert.True(hero.GetCurrentAnimatorStateInfo(0).IsName("Fly"));
		Level.Run(1);
		Assert.True(hero.GetCurrentAnimatorStateInfo(0).IsName("idle"));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void CannonballSetsFireToWhatItHits(bool walker)
	{
		// Each row hits either the walker or the car c1.
		Level level = Started();
		GameObject target = walker ? level.walker : level.heroController.c1;
		GameObject ball = GameObject.Instantiate(level.cannon.cannonBall, new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
		GameObject fire = Host.Prefab("Fire");
		fire.tag = "Fire";
		ball.GetComponent<firekill>().fireBall = fire;
		// Dialog is static; set here so the test can see the ball clear it within a quarter
		// second.
		firekill.Dialog = true;
		Level.Run(0.25f);
		Assert.False(firekill.Dialog);
		// The hit spawns one fire, stops the target's CharterScript, and only the walker plays
		// death.
		Contact(ball, "OnCollisionEnter", target);
		Assert.Single(GameObject.FindGameObjectsWithTag("Fire"));
		Assert.False(target.GetComponent<CharterScript>().enabled);
		Assert.Equal(walker, level.walker.GetComponent<Animation>().IsPlaying("death"));
		Level.Run(2.75f);
		Assert.False(firekill.Dialog);
		// Dialog stays false at 3 s after the start and turns true by 3.5 s, only when the walker
		// was hit.
		Level.Run(0.5f);
		Assert.Equal(walker, firekill.Dialog);
	}

	[Fact]
	public void CursorStaysHiddenAndLocked()
	{
		new Level();
		// Showing the cursor or unlocking it must be undone on the next update.
		Cursor.visible = true;
		Level.Run(0.25f);
		Assert.False(Cursor.visible);
		Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
		Cursor.lockState = CursorLockMode.None;
		Level.Run(0.25f);
		Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
	}

	[Fact]
	public void RotationCamTurnsBySpeedDegreesASecond()
	{
		Host.Clear();
		rotationCam cam = Level.Make("Camera", null, null, typeof(rotationCam)).GetComponent<rotationCam>();
		cam.speed = 40;
		// 40 degrees a second for one second gives a yaw of 40.
		Level.Run(1);
		Assert.Equal(40, cam.transform.localEulerAngles.y, 3);
	}

	[Fact]
	public void MapArrowRotatesItsRectTransformAndLogsAnErrorWithoutOne()
	{
		Host.Clear();
		MapArrow arrow = Level.Make("Arrow", null, null, typeof(RectTransform), typeof(MapArrow)).GetComponent<MapArrow>();
		// With a RectTransform, the rotation lands on it: 90 degrees about z.
		arrow.rotate(Quaternion.Euler(0, 0, 90));
		Assert.Equal(90, arrow.GetComponent<RectTransform>().localEulerAngles.z);
		StringWriter log = new StringWriter();
		TextWriter error = Console.Error;
		// Error output is captured to check the logged message; the finally restores the stream
		// even if the assertion fails.
		Console.SetError(log);
		try
		{
			MapArrow bare = Level.Make("Bare arrow", null, null, typeof(MapArrow)).GetComponent<MapArrow>();
			// Without a RectTransform, rotate logs an error and then throws.
			Assert.Throws<NullReferenceException>(() => bare.rotate(Quaternion.Euler(0, 0, 90)));
		}
		finally
		{
			Console.SetError(error);
		}
		Assert.Contains("Error: RectTransform not found", log.ToString());
	}

	[Fact]
	public void FindChildByRecursiveSearchesDepthFirst()
	{
		Host.Clear();
		Transform root = Level.Make("Root", null, null).transform;
		Transform first = Level.Make("First", null, root).transform, second = Level.Make("Second", null, root).transform;
		Transform deep = Level.Make("Target", null, first).transform;
		// A second "Target" under Second; the one under First must be found first.
		Level.Make("Target", null, second);
		Assert.Same(deep, root.FindChildByRecursive("Target"));
		// Direct children count as well, and a missing name gives null.
		Assert.Same(second, root.FindChildByRecursive("Second"));
		Assert.Null(root.FindChildByRecursive("None"));
	}
}
