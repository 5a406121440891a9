using UnityEngine;
using UnityEngine.UI;
public class ScoreCount : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Scores is a float, so the text shows it without rounding.
		GetComponent<Text> ().text = PlayNextLevel.Scores + string.Empty;
	}

	}
