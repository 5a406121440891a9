/*
 * Each frame, once the scene has run StartAttackAfter seconds, activates Attack and HintUI.
 */
using UnityEngine;

public class StartAttack : MonoBehaviour
{
public GameObject Attack;
public GameObject HintUI;
public float StartAttackAfter;
float timeSinceLoad;

    void Update()
{
// Time.timeSinceLevelLoad restarts at each scene load, so the delay counts from the latest level
// load.
timeSinceLoad = Time.timeSinceLevelLoad;
	if (timeSinceLoad >= StartAttackAfter) {
			Attack.SetActive(true);
	HintUI.SetActive(true);
}
}
}
