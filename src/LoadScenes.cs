/*
 * PlaYScene records which level is playing and unlocks NextLevel when On is set, which happens at
 * the start of the level rather than on a win. It passes the score target, enemy speed and spawn
 * delay to static fields, resets the weapon choice and loads the scene named Level.
 */
using UnityEngine;


public class LoadScenes : MonoBehaviour {

    public int TimeToStartEnemy;

    public int EnemySpeed;

    public string Level;

    public string NextLevel;

    public int ThisLevel;

    public bool On;

    public int ScoreToWin;

    public static int CurrentLevel;


    public void PlaYScene()
    {
        CurrentLevel = ThisLevel;

        if (On == true)
        { 
            PlayerPrefs.SetInt(NextLevel, 1);
        }

        LevelCompleted.ScoreToNext = ScoreToWin;
        
        Capmagain.EnemySpeed = EnemySpeed;
        
        Capmagain.TimeToStartNextSolider = TimeToStartEnemy;
 
            SelectWeapons.index = 0;

        Application.LoadLevel(Level);
    }
	
}
