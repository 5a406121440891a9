using UnityEngine;
using UnityEngine.UI;

public class LevelCompleted : MonoBehaviour {
	float x;
	public static int ScoreToNext;
	public GameObject NextlevelMenu;
	
	// Update is called once per frame
	void Update () {
     
		// ScoreToNext must be set before this runs; with 0 the division gives infinity or NaN.
		x = ((PlayNextLevel.Scores / ScoreToNext )* 100);
		GetComponent<Text> ().text = "Mission Complete " + Mathf.Floor (x) + "  %";

		if(Mathf.Floor(x) >= 100)
		{

			NextlevelMenu.SetActive (true);
		}
	}
}
