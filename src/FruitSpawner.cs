/*
 * Spawns fruit without end: after a random delay between minDelay and maxDelay it picks a random
 * spawn point and a random sprite from AllNo, clones the prefab there, and destroys the clone 5 s
 * later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FruitSpawner : MonoBehaviour
{

    public GameObject fruitPrefab;
    public Transform[] spawnPoints;
    public float minDelay = .1f;
    public float maxDelay = 1f;
    public Sprite[] AllNo;
    int rnd=0;


    private void Start()
    {
        StartCoroutine(SpawnFruits());
    }

    IEnumerator SpawnFruits()
    {
        while (true)
        {
            float delay = Random.Range(minDelay, maxDelay);
            yield return new WaitForSeconds(delay);

            // The int overload of Range excludes the upper bound, so indices stay in range, but
            // spawnPoints and AllNo must both be non-empty.
            int spawnIndex = Random.Range(0, spawnPoints.Length);
			rnd = Random.Range (0, AllNo.Length);

            Transform spawnPoint = spawnPoints[spawnIndex];
            GameObject spawnedFruit = Instantiate(fruitPrefab, spawnPoint.position, spawnPoint.rotation);
			spawnedFruit.GetComponent<SpriteRenderer> ().sprite = AllNo [rnd];
            Destroy(spawnedFruit, 5f);
        }
    }

}
