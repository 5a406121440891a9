using UnityEngine;

public class LevelOpen : MonoBehaviour {


    public GameObject Locker;

    public UnityEngine.UI.Button btn;

    public string CurrentLevel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // GetInt returns 0 for a missing key, so an unset level reads as locked. This runs every
        // frame, so an unlock shows without a reload. Locker is hidden here but never shown again.
        if (PlayerPrefs.GetInt(CurrentLevel) == 1)
        {
            Locker.SetActive(false);
            btn.interactable = true;
        }
        else
        {
            btn.interactable = false;
        }


	
	}
}
