/*
 * Start runs a coroutine that waits TimeToStart scaled seconds, 3 by default, then loads the scene
 * named Name; with Time.timeScale at 0 the wait never ends.
 */
using UnityEngine;
using System.Collections;

public class StartNextLevel : MonoBehaviour {

    public  string Name;

    public float TimeToStart = 3;

	// Use this for initialization
	public void Start () 
    {   
        StartCoroutine(StartNext());
	}

   IEnumerator StartNext()
    {
        yield return new WaitForSeconds(TimeToStart);

        Application.LoadLevel(Name);
    }

}
