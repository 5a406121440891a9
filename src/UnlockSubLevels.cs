using UnityEngine;

public class UnlockSubLevels : MonoBehaviour {


    public string[] LevelName;

    public UnityEngine.UI.Button[] Buttons;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Buttons is read by the same index as LevelName, so it needs at least as many entries.
        // Buttons are only ever enabled here.
        for (int x = 0; x < LevelName.Length; x++)
        {
            if (PlayerPrefs.GetInt(LevelName[x]) == 1)
            {
                Buttons[x].interactable = true;
            }

        }


        print(LoadScenes.CurrentLevel);
	}
}
