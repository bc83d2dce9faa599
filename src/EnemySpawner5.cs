/*
 * Spawns enemies one at a time from a coroutine at the points tagged "Gun spawn position", all
 * parented under a new "Enemies" object made in Awake. Start resets the point index and starts
 * SpawnWaves, which spawns while eneCount stays positive. reSpawnEnemies sets a new count and
 * starts the loop again.
 */
using UnityEngine;
using System.Collections;

public class EnemySpawner5 : MonoBehaviour
{

	public GameObject Player;
	public GameObject[] enemies;
	public int startEnemyCount;
	public float spawnWait;
	public int waveWait;
	public int startWait;
	public int extraEnemiesPerWave;
	public bool randomSpawnPositions;
	public int eneCount;
	GameObject enemyParent;
	GameObject[] spawnObjects;
	int currentSpawnPosition;

	void Awake()
	{
		enemyParent = new GameObject("Enemies");
		spawnObjects = GameObject.FindGameObjectsWithTag("Gun spawn position");
	}
	void Start()
	{

		currentSpawnPosition = 0;
		StartCoroutine(SpawnWaves());
	}

	IEnumerator SpawnWaves()
	{
		yield return new WaitForSeconds(startWait);

		while (eneCount > 0)
		{
			// The upper bound is exclusive, so 3 prefabs give 0, 1 or 2. An empty array gives 0,
			// and the indexing below throws.
			int random = Random.Range(0, enemies.Length);

			// If the point is within 10 units of the player, or there is no player, the enemy goes
			// to the next point instead, or to the previous one when this is the last point
			// (the same point when it is the only one).
			if (Player != null && Vector3.Distance(spawnObjects[currentSpawnPosition].transform.position, Player.transform.position) > 10)
			{
				GameObject enemy = Instantiate(enemies[random], spawnObjects[currentSpawnPosition].transform.position, spawnObjects[currentSpawnPosition].transform.rotation);
				enemy.transform.parent = enemyParent.transform;
			}
			else if (currentSpawnPosition != (spawnObjects.Length - 1))
			{
				GameObject enemy = Instantiate(enemies[random], spawnObjects[currentSpawnPosition + 1].transform.position, spawnObjects[currentSpawnPosition + 1].transform.rotation);
				enemy.transform.parent = enemyParent.transform;
			}
			else
			{
				// With a single point, Max(-1, 0) keeps point 0, so the enemy spawns there even
				// next to the player.
				GameObject enemy = Instantiate(enemies[random], spawnObjects[Mathf.Max(currentSpawnPosition - 1, 0)].transform.position, spawnObjects[Mathf.Max(currentSpawnPosition - 1, 0)].transform.rotation);
				enemy.transform.parent = enemyParent.transform;
			}

			if (randomSpawnPositions)
			{
				// Picked before the wait and instead of the stepping below, so the next enemy uses
				// this point.
				currentSpawnPosition = Random.Range(0, spawnObjects.Length);
			}

			yield return new WaitForSeconds(spawnWait);

			if (!randomSpawnPositions)
			{
				if (currentSpawnPosition != spawnObjects.Length - 1)
				{
					currentSpawnPosition = currentSpawnPosition + 1;
				}
				else
				{
					currentSpawnPosition = 0;
				}
			}
			eneCount--;
			// Consecutive enemies are spawnWait plus waveWait seconds apart; for example, 1.5 and
			// 2 give 3.5 seconds.
			yield return new WaitForSeconds(waveWait);
		}
	}
	/// <summary>
	/// Does not reset currentSpawnPosition. If an earlier SpawnWaves is still looping, both
	/// coroutines count down the same eneCount.
	/// </summary>
	public void reSpawnEnemies(int count)
	{
		eneCount = count;
		StartCoroutine(SpawnWaves());
	}
}
