using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the static kill count every frame; the value is only reset when the domain reloads.
/// </summary>
public class ConvertScoreFromCToJava : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		GetComponent<Text> ().text = EnemyMove.Enemykilled +string.Empty;
	
	}
}
