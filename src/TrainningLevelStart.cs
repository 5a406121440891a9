/*
 * Clicking this object's collider loads the scene named in LoadLevel.
 */
using UnityEngine;

public class TrainningLevelStart : MonoBehaviour {


    public string LoadLevel;

	// Use this for initialization
	void Start () {
	
	}
	

    void OnMouseDown()
    {
        Application.LoadLevel(LoadLevel);
    }
}
