/*
 * On Start, freezes time and adds this level's score, truncated to an int, to the FullScore total
 * saved in PlayerPrefs.
 */
using UnityEngine;

public class TotalScore : MonoBehaviour {

	private int LastScore;
	private int Sum;
	// Use this for initialization
	void Start () {
		Time.timeScale = 0;
		// GetInt returns 0 when FullScore has never been saved.
		LastScore = PlayerPrefs.GetInt("FullScore");
		Sum = LastScore + (int)PlayNextLevel.Scores;
		

		PlayerPrefs.SetInt("FullScore", Sum);
	}
	
}
