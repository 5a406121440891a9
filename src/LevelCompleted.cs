/*
 * Each frame, shows progress toward ScoreToNext as a floored percentage and activates the
 * next-level menu once it reaches 100.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelCompleted : MonoBehaviour {
	float percent;
	public static int ScoreToNext;
	public GameObject NextlevelMenu;
	
	// Update is called once per frame
	void Update () {
     
		// Scores is a float, so the division keeps fractions: 110 of 220 gives 50 percent.
		percent = ((PlayNextLevel.Scores / ScoreToNext )* 100);
		GetComponent<Text> ().text = "Mission Complete " + Mathf.Floor (percent) + "  %";

		if(Mathf.Floor(percent) >= 100)
		{

			NextlevelMenu.SetActive (true);
		}
	}
}
