using UnityEngine;

public class NextLevelstart : MonoBehaviour {

	public GameObject RePlayLevel;
	public GameObject ControlOff;
	public GameObject UIs;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Kill is static and never reset here, so it carries over when a scene reloads.
		if (EnemyKillMe.Kill >= 9.0f) {
			// Runs once: on later frames the inactive player is no longer found.
			enabled = false;
			RePlayLevel.SetActive (true);
			ControlOff.SetActive (false);
			GameObject.Find ("Player").SetActive (false);
			UIs.SetActive(false);

			// Find returns null if no clone of that name exists, and the call then throws.
			GameObject.Find ("Enemy(Clone)").SetActive(false);
			GameObject.Find ("Enemy2(FixLook)(Clone)").SetActive(false);
			GameObject.Find ("Enemy(FixLook)(Clone)").SetActive(false);
		}
	}
}
