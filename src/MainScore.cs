using UnityEngine;
using UnityEngine.UI;
public class MainScore : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
        // Shows the total saved across levels by TotalScore.
        GetComponent<Text>().text = PlayerPrefs.GetInt("FullScore") + string.Empty; 
	}
}
