using UnityEngine;

public class SpawnSys : MonoBehaviour
{
    public Transform[] spawnPoints; //Points where enemies can spawn.
    public GameObject Enemy; //The enemy object.
    private int randomSpawnPoint; //Random index into the spawn points.

    //Spawns the enemy and activate "SpawnEnemy" metod. repatedly after 1.7 sec the first time.
    void Start()
    {
        // First spawn happens immediately at start, then one enemy every 1.7 seconds.
        InvokeRepeating("SpawnEnemy", 0, 1.7f);
    }

    //Picks a random spawn point and spawns the enemy there.
    void SpawnEnemy()
    {
        // Integer Range excludes the max, so the index stays in bounds; an empty array throws
        // below.
        randomSpawnPoint = Random.Range(0, spawnPoints.Length);
        Instantiate(Enemy, spawnPoints[randomSpawnPoint].position, Quaternion.identity);
    }

    void Update()
    {
        
    }
}
