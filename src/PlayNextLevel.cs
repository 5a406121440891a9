/*
 * Resets the shared score and time scale, then increments LoadScenes.CurrentLevel. It stores 1 in
 * PlayerPrefs under a key built from the new level number and then loads Level.
 */
using UnityEngine;

public class PlayNextLevel : MonoBehaviour {
    public static float Scores = 0.0f;
	public string SubLevelName;
	public string Level = string.Empty;
	public void NextLevel()
	{
		Scores = 0;
		Time.timeScale = 1;
		LoadScenes.CurrentLevel ++;

		// With SubLevelName "Level" and CurrentLevel raised to 3, the key is "Level3".
		string LevelName = SubLevelName + LoadScenes.CurrentLevel;
		
		PlayerPrefs.SetInt(LevelName,  1);

        Application.LoadLevel(Level);
	}

}
