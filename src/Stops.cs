/*
 * On Start, if On is set, stores 1 in PlayerPrefs under the key NextLevel; otherwise it does
 * nothing.
 */
using UnityEngine;

public class Stops : MonoBehaviour {

    // Use this for initialization
    public string NextLevel;
    public bool On;
	void Start () {

        if (On == true)
        {

            PlayerPrefs.SetInt(NextLevel, 1);
        }
	}
	

}
