using UnityEngine;

/// <summary>
/// An enemy's lives. HeroController lowers enemylifecount on each hit that lands and spawns
/// bloodparticles. Once the lives are used up the enemy counts one kill and removes itself.
/// </summary>
public class EnemyController : MonoBehaviour
{
	public int enemylifecount;
	public GameObject bloodparticles;

	void Update()
	{
		// Destroy takes effect at the end of this frame, so the kill is counted once.
		if (enemylifecount <= 0)
		{
			HeroController.KilledEnemyCount++;
			Destroy(gameObject);
		}
	}
}
