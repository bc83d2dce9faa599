/*
 * Runs one scripted playthrough in fixed steps and prints the state after each one. It lets the
 * spawner work for 11 seconds, defeats nine enemies with each attack in turn, picks up the cash,
 * enters and leaves the car, and flies and lands. It then switches the camera twice, fires the eye
 * lasers and the cannon, defeats the tenth enemy and reports the level's end. Defeat and Lasers
 * are local functions that read the hero and its controller captured at the top.
 */
using System;
using System.Linq;
using UnityEngine;

// Plays Unity's part on the engine stand-in: loads level 3 and plays it as a player would. The
// player's presses reach the hero with SendMessage, as Unity's button events do, and the host
// passes in the contacts that the physics would report. Unity's log goes to standard error.
Level level = new Level();
GameObject hero = level.hero;
HeroController h = level.heroController;

Level.Run(11);
// Only active objects are searched, so the enemy prefab is left out and the array holds the
// released clones.
GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
Console.WriteLine($"The spawner released {enemies.Length} enemies under \"{enemies[0].transform.parent.name}\".");

string[] attacks = { "punchBtn", "punchBtn2", "kickBtn", "kickBtn2", "Fly" };
// i % 5 cycles through the five attacks: enemies 0 to 4 take one each, and enemies 5 to 8 take
// punchBtn, punchBtn2, kickBtn and kickBtn2. Enemy 9 is kept for the end.
for (int i = 0; i < 9; i++)
	Defeat(enemies[i], attacks[i % attacks.Length]);

hero.SendMessage("OnControllerColliderHit", new ControllerColliderHit(level.cash.GetComponent<CapsuleCollider>()));
// One frame lets the end-of-frame Destroy happen before the check; level.cash == null uses
// Object's equality, which treats a destroyed object as null.
Level.Run(0.25f);
Console.WriteLine($"Cash picked up: {HeroController.TotalCash}; the pickup is gone: {level.cash == null}.");

EnterCar enter = level.car.GetComponent<EnterCar>();
enter.CarEnter();
Console.WriteLine($"CarEnter: vehicletaken {HeroController.vehicletaken}, hero shown {hero.activeSelf}, Enter button {enter.EnterB.activeSelf}, Exit button {enter.ExitB.activeSelf}.");
level.car.GetComponent<ExitCar>().CarExit();
Console.WriteLine($"CarExit: vehicletaken {HeroController.vehicletaken}, hero shown {hero.activeSelf}, Enter button {enter.EnterB.activeSelf}, Exit button {enter.ExitB.activeSelf}.");

hero.SendMessage("Fly_Girl");
Console.WriteLine($"Fly_Girl: the hero is at {hero.transform.position}, buttons shown: {Level.Shown(h.btns)}; the camera looks at \"{level.cameraTarget.m_TargetOffset.name}\".");
// Only x and z are kept: the hero is put back at height 0 before the ground contact is sent.
hero.transform.position = new Vector3(hero.transform.position.x, 0, hero.transform.position.z);
hero.SendMessage("OnControllerColliderHit", new ControllerColliderHit(level.ground.GetComponent<CapsuleCollider>()));
Console.WriteLine($"Landed: buttons shown: {Level.Shown(h.btns)}; the camera looks at \"{level.cameraTarget.m_TargetOffset.name}\".");

for (int i = 0; i < 2; i++)
{
	hero.SendMessage("CamChange");
	Level.Run(0.25f);
	Console.WriteLine($"CamChange: the camera looks at \"{level.cameraTarget.m_TargetOffset.name}\", turned to {level.cameraTarget.transform.localEulerAngles}.");
}

hero.SendMessage("B_Fire");
Console.WriteLine($"B_Fire: eye lasers on: {Lasers()}.");
// Five frames of a quarter second.
Level.Run(1.25f);
Console.WriteLine($"A second later: eye lasers on: {Lasers()}.");

level.cannon.Shootfire();
Level.Run(0.75f);
// Returns the first active object with the tag, so the inactive prefab is skipped and the result
// is a fired clone, or null if none was fired.
GameObject ball = GameObject.FindWithTag("cannonball");
Console.WriteLine($"Shootfire: a cannonball flies with force {ball.GetComponent<Rigidbody>().relativeForce}; cannon aiming: {level.cannon.GetComponent<TargetDefiner>().enabled}.");
ball.SendMessage("OnCollisionEnter", new Collision(level.walker.GetComponent<CapsuleCollider>()));
Level.Run(3.25f);
Console.WriteLine($"The cannonball hit the walker: plays death {level.walker.GetComponent<Animation>().IsPlaying("death")}, walks on {level.walker.GetComponent<CharterScript>().enabled}, firekill.Dialog {firekill.Dialog}.");

Defeat(enemies[9], "punchBtn");
Level.Run(2.5f);
Console.WriteLine($"Level complete: success dialog shown {level.successDialog.activeSelf}, buttons shown {h.btns.activeSelf}, Time.timeScale {Time.timeScale}.");

// The enemy's NavMeshAgent walks it up to the hero; the attack's limb then meets it until its
// lives are used up.
void Defeat(GameObject enemy, string attack)
{
	// The enemy is put one unit off the hero in x and z and given one frame before the attack.
	enemy.transform.position = new Vector3(hero.transform.position.x + 1, 0, hero.transform.position.z + 1);
	Level.Run(0.25f);
	hero.SendMessage(attack);
	// Lists the limbs whose collider the attack left enabled.
	string limbs = string.Join(" and ", new[] { h.rightpunch, h.leftpunch, h.rightkick, h.leftkick }
		.Where(limb => limb.GetComponent<CapsuleCollider>().enabled).Select(limb => limb.name));
	float facing = hero.transform.localEulerAngles.y;
	// The life count is read once, and one contact is sent per life. Run(0.5) then gives two
	// frames, so the enemy's Update can see no lives left, and its Destroy takes effect at the end
	// of that frame.
	for (int lives = enemy.GetComponent<EnemyController>().enemylifecount; lives > 0; lives--)
		hero.SendMessage("OnCollisionEnter", new Collision(enemy.GetComponent<CapsuleCollider>()));
	Level.Run(0.5f);
	Console.WriteLine($"{attack}: {limbs} on, facing {facing:F0} degrees; kills: {h.KilledEnemies.text}.");
}

// bool.ToString gives "True" or "False".
string Lasers() => $"{h.EyeLasers.GetComponent<TargetDefiner>().enabled}";
