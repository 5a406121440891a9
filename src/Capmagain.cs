/*
 * Spawns the Enemies prefab at this object's position forever, one every TimeToStartNextSolider
 * seconds, and copies the static EnemySpeed into EnemyMove.speed each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Capmagain : MonoBehaviour {
    public GameObject Enemies;
    public static float TimeToStartNextSolider = 1;
    public static float EnemySpeed;
    // Use this for initialization
    void Start () {
        StartCoroutine(SpawnEnemies());
	}
    // Update is called once per frame
    void Update () {
        transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        EnemyMove.speed = EnemySpeed;
    }

    IEnumerator SpawnEnemies()
    {
        while (true)
        {
            Instantiate(Enemies, transform.position, Quaternion.identity);
            
            // The delay is read at each wait, so changing the static value affects the next spawn
            // interval.
            yield return new WaitForSeconds(TimeToStartNextSolider);
        }
    }

}
