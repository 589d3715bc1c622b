/*
 * Test that creates numberToTest empty match entries, lets AssignSpawnPosition place them from a
 * point two cells along +X of this object facing +X, and drops a circle at each spawn.
 */
using System.Collections.Generic;
using UnityEngine;

public class TestAssignSpawns : MonoBehaviour
{
    public GameObject CirclePrefab;

    public int numberToTest;

    // Start is called before the first frame update
    void Start()
    {
        Coord front = new Coord(1, 0);
        Coord back = new Coord(transform.position);

        List<PlayerMatchData> toSpawn = new List<PlayerMatchData>();

        for (int i = 0; i < numberToTest; i++)
        {
            toSpawn.Add(new PlayerMatchData());
        }

        AssignSpawnPosition.Assign(toSpawn, back + front * 2, front);

        foreach (PlayerMatchData item in toSpawn)
        {
            Instantiate(CirclePrefab, item.SpawnPos.ToVec3(), Quaternion.identity);
        }
    }
}
