/*
 * Seeds default save data in PlayerPrefs on start, writing each key only when it is missing, so
 * existing progress is kept. It creates FullScore at 0, a key for each of levels 1 to 7 and for
 * their sub-levels 1 to 10, and ownership strings for six weapons, of which only Deagle starts as
 * "On". PlayerPrefs.GetInt returns 0 for a missing key, so a missing level key already reads as
 * locked. The keys this must run before are the ones that start unlocked or owned: Level 1, Level
 * 11 and Deagle.
 */
using UnityEngine;

public class FirstSave : MonoBehaviour {


	// Use this for initialization
	void Start ()
    {
        // FullScore is the balance that BuyWeapon reads and spends. The HasKey guard keeps an
        // existing balance when this runs again.
        if (!PlayerPrefs.HasKey("FullScore"))
            PlayerPrefs.SetInt("FullScore", 0);

        // A level key holds 1 for unlocked and 0 for locked. LevelOpen and UnlockSubLevels enable
        // a button only on exactly 1, and LoadScenes writes the 1 for the levels after. The first
        // level and its first sub-level start unlocked.
        if (!PlayerPrefs.HasKey("Level 1"))
            PlayerPrefs.SetInt("Level 1", 1);    
        

        // Level 11 is sub-level 1 of level 1, the one sub-level key seeded as 1.
        if (!PlayerPrefs.HasKey("Level 11"))
            PlayerPrefs.SetInt("Level 11", 1);

        // Sub-level keys are "Level " followed by the level number and then the sub-level number,
        // with no separator. Level 12 is sub-level 2 of level 1, and Level 110 is sub-level 10.
        // The names stay unique only while level numbers are single digits: a level 11 would share
        // its key with sub-level 1 of level 1.
        if (!PlayerPrefs.HasKey("Level 12"))
            PlayerPrefs.SetInt("Level 12", 0);

        if (!PlayerPrefs.HasKey("Level 13"))
            PlayerPrefs.SetInt("Level 13", 0);

        if (!PlayerPrefs.HasKey("Level 14"))
            PlayerPrefs.SetInt("Level 14", 0);

        if (!PlayerPrefs.HasKey("Level 15"))
            PlayerPrefs.SetInt("Level 15", 0);

        if (!PlayerPrefs.HasKey("Level 16"))
            PlayerPrefs.SetInt("Level 16", 0);

        if (!PlayerPrefs.HasKey("Level 17"))
            PlayerPrefs.SetInt("Level 17", 0);

        if (!PlayerPrefs.HasKey("Level 18"))
            PlayerPrefs.SetInt("Level 18", 0);

        if (!PlayerPrefs.HasKey("Level 19"))
            PlayerPrefs.SetInt("Level 19", 0);

        if (!PlayerPrefs.HasKey("Level 110"))
            PlayerPrefs.SetInt("Level 110", 0);


        // Level 2 and its sub-levels 21 to 210 start at 0. Playing a LoadScenes entry with On set
        // writes 1 to its NextLevel key.
        if (!PlayerPrefs.HasKey("Level 2"))
            PlayerPrefs.SetInt("Level 2", 0);

        if (!PlayerPrefs.HasKey("Level 21"))
            PlayerPrefs.SetInt("Level 21", 0);

        if (!PlayerPrefs.HasKey("Level 22"))
            PlayerPrefs.SetInt("Level 22", 0);

        if (!PlayerPrefs.HasKey("Level 23"))
            PlayerPrefs.SetInt("Level 23", 0);

        if (!PlayerPrefs.HasKey("Level 24"))
            PlayerPrefs.SetInt("Level 24", 0);

        if (!PlayerPrefs.HasKey("Level 25"))
            PlayerPrefs.SetInt("Level 25", 0);

        if (!PlayerPrefs.HasKey("Level 26"))
            PlayerPrefs.SetInt("Level 26", 0);

        if (!PlayerPrefs.HasKey("Level 27"))
            PlayerPrefs.SetInt("Level 27", 0);

        if (!PlayerPrefs.HasKey("Level 28"))
            PlayerPrefs.SetInt("Level 28", 0);

        if (!PlayerPrefs.HasKey("Level 29"))
            PlayerPrefs.SetInt("Level 29", 0);

        if (!PlayerPrefs.HasKey("Level 210"))
            PlayerPrefs.SetInt("Level 210", 0);


        // Level 3 and sub-levels 31 to 310 start locked, following the same key pattern.
        if (!PlayerPrefs.HasKey("Level 3"))
            PlayerPrefs.SetInt("Level 3", 0);

        if (!PlayerPrefs.HasKey("Level 31"))
            PlayerPrefs.SetInt("Level 31", 0);

        if (!PlayerPrefs.HasKey("Level 32"))
            PlayerPrefs.SetInt("Level 32", 0);

        if (!PlayerPrefs.HasKey("Level 33"))
            PlayerPrefs.SetInt("Level 33", 0);

        if (!PlayerPrefs.HasKey("Level 34"))
            PlayerPrefs.SetInt("Level 34", 0);

        if (!PlayerPrefs.HasKey("Level 35"))
            PlayerPrefs.SetInt("Level 35", 0);

        if (!PlayerPrefs.HasKey("Level 36"))
            PlayerPrefs.SetInt("Level 36", 0);

        if (!PlayerPrefs.HasKey("Level 37"))
            PlayerPrefs.SetInt("Level 37", 0);

        if (!PlayerPrefs.HasKey("Level 38"))
            PlayerPrefs.SetInt("Level 38", 0);

        if (!PlayerPrefs.HasKey("Level 39"))
            PlayerPrefs.SetInt("Level 39", 0);

        if (!PlayerPrefs.HasKey("Level 310"))
            PlayerPrefs.SetInt("Level 310", 0);


        // Level 4 and sub-levels 41 to 410 start locked.
        if (!PlayerPrefs.HasKey("Level 4"))
            PlayerPrefs.SetInt("Level 4", 0);

        if (!PlayerPrefs.HasKey("Level 41"))
            PlayerPrefs.SetInt("Level 41", 0);

        if (!PlayerPrefs.HasKey("Level 42"))
            PlayerPrefs.SetInt("Level 42", 0);

        if (!PlayerPrefs.HasKey("Level 43"))
            PlayerPrefs.SetInt("Level 43", 0);

        if (!PlayerPrefs.HasKey("Level 44"))
            PlayerPrefs.SetInt("Level 44", 0);

        if (!PlayerPrefs.HasKey("Level 45"))
            PlayerPrefs.SetInt("Level 45", 0);

        if (!PlayerPrefs.HasKey("Level 46"))
            PlayerPrefs.SetInt("Level 46", 0);

        if (!PlayerPrefs.HasKey("Level 47"))
            PlayerPrefs.SetInt("Level 47", 0);

        if (!PlayerPrefs.HasKey("Level 48"))
            PlayerPrefs.SetInt("Level 48", 0);

        if (!PlayerPrefs.HasKey("Level 49"))
            PlayerPrefs.SetInt("Level 49", 0);

        if (!PlayerPrefs.HasKey("Level 410"))
            PlayerPrefs.SetInt("Level 410", 0);


        // Level 5 and sub-levels 51 to 510 start locked.
        if (!PlayerPrefs.HasKey("Level 5"))
            PlayerPrefs.SetInt("Level 5", 0);

        if (!PlayerPrefs.HasKey("Level 51"))
            PlayerPrefs.SetInt("Level 51", 0);

        if (!PlayerPrefs.HasKey("Level 52"))
            PlayerPrefs.SetInt("Level 52", 0);

        if (!PlayerPrefs.HasKey("Level 53"))
            PlayerPrefs.SetInt("Level 53", 0);

        if (!PlayerPrefs.HasKey("Level 54"))
            PlayerPrefs.SetInt("Level 54", 0);

        if (!PlayerPrefs.HasKey("Level 55"))
            PlayerPrefs.SetInt("Level 55", 0);

        if (!PlayerPrefs.HasKey("Level 56"))
            PlayerPrefs.SetInt("Level 56", 0);

        if (!PlayerPrefs.HasKey("Level 57"))
            PlayerPrefs.SetInt("Level 57", 0);

        if (!PlayerPrefs.HasKey("Level 58"))
            PlayerPrefs.SetInt("Level 58", 0);

        if (!PlayerPrefs.HasKey("Level 59"))
            PlayerPrefs.SetInt("Level 59", 0);

        if (!PlayerPrefs.HasKey("Level 510"))
            PlayerPrefs.SetInt("Level 510", 0);


        // Level 6 and sub-levels 61 to 610 start locked.
        if (!PlayerPrefs.HasKey("Level 6"))
            PlayerPrefs.SetInt("Level 6", 0);

        if (!PlayerPrefs.HasKey("Level 61"))
            PlayerPrefs.SetInt("Level 61", 0);

        if (!PlayerPrefs.HasKey("Level 62"))
            PlayerPrefs.SetInt("Level 62", 0);

        if (!PlayerPrefs.HasKey("Level 63"))
            PlayerPrefs.SetInt("Level 63", 0);

        if (!PlayerPrefs.HasKey("Level 64"))
            PlayerPrefs.SetInt("Level 64", 0);

        if (!PlayerPrefs.HasKey("Level 65"))
            PlayerPrefs.SetInt("Level 65", 0);

        if (!PlayerPrefs.HasKey("Level 66"))
            PlayerPrefs.SetInt("Level 66", 0);

        if (!PlayerPrefs.HasKey("Level 67"))
            PlayerPrefs.SetInt("Level 67", 0);

        if (!PlayerPrefs.HasKey("Level 68"))
            PlayerPrefs.SetInt("Level 68", 0);

        if (!PlayerPrefs.HasKey("Level 69"))
            PlayerPrefs.SetInt("Level 69", 0);

        if (!PlayerPrefs.HasKey("Level 610"))
            PlayerPrefs.SetInt("Level 610", 0);


        // Level 7 and sub-levels 71 to 710 start locked. It is the last level seeded, so any key
        // above it relies on GetInt returning 0.
        if (!PlayerPrefs.HasKey("Level 7"))
            PlayerPrefs.SetInt("Level 7", 0);

        if (!PlayerPrefs.HasKey("Level 71"))
            PlayerPrefs.SetInt("Level 71", 0);

        if (!PlayerPrefs.HasKey("Level 72"))
            PlayerPrefs.SetInt("Level 72", 0);

        if (!PlayerPrefs.HasKey("Level 73"))
            PlayerPrefs.SetInt("Level 73", 0);

        if (!PlayerPrefs.HasKey("Level 74"))
            PlayerPrefs.SetInt("Level 74", 0);

        if (!PlayerPrefs.HasKey("Level 75"))
            PlayerPrefs.SetInt("Level 75", 0);

        if (!PlayerPrefs.HasKey("Level 76"))
            PlayerPrefs.SetInt("Level 76", 0);

        if (!PlayerPrefs.HasKey("Level 77"))
            PlayerPrefs.SetInt("Level 77", 0);

        if (!PlayerPrefs.HasKey("Level 78"))
            PlayerPrefs.SetInt("Level 78", 0);

        if (!PlayerPrefs.HasKey("Level 79"))
            PlayerPrefs.SetInt("Level 79", 0);

        if (!PlayerPrefs.HasKey("Level 710"))
            PlayerPrefs.SetInt("Level 710", 0);

        //First weapon save
        if (!PlayerPrefs.HasKey("Deagle"))
            PlayerPrefs.SetString("Deagle","On");


        // The other weapons start as "off". Every reader compares against the exact string "On",
        // so any other value counts as not owned until BuyWeapon writes "On".
        if (!PlayerPrefs.HasKey("G18"))
            PlayerPrefs.SetString("G18", "off");
        

        if (!PlayerPrefs.HasKey("M9"))
            PlayerPrefs.SetString("M9", "off");
      

        if (!PlayerPrefs.HasKey("ACR"))
            PlayerPrefs.SetString("ACR", "off");


        if (!PlayerPrefs.HasKey("G36"))
            PlayerPrefs.SetString("G36", "off");


        // These six names are the keys that ChangeWeapon.WeaponNames and the WeaponName fields
        // must use, spelled exactly and in the same case.
        if (!PlayerPrefs.HasKey("M4"))
            PlayerPrefs.SetString("M4", "off");
     
        
        //End weapon save



	}
	

}
