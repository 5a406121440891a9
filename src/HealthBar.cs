/*
 * Hides one health image per hit by reading the static EnemyKillMe.Kill, which it resets to 0 on
 * Start.
 */
using UnityEngine.UI;
using UnityEngine;

public class HealthBar : MonoBehaviour {
    public GameObject[] Images;
    RawImage rend;
	// Use this for initialization
	void Start () {
        EnemyKillMe.Kill = 0; 
	}
	
	// Update is called once per frame
	void Update () {
        // Kill is truncated to an int, and Images[n] is hidden when it equals n. Images[0] is
        // never hidden, and values outside 1 to 9 do nothing. Nothing here shows an image again.
        switch((int)EnemyKillMe.Kill)
        {
            case 1:
                Images[1].SetActive(false);
                break;
            case 2:
                Images[2].SetActive(false);
                break;
            case 3:
                Images[3].SetActive(false);
                break;
            case 4:
                Images[4].SetActive(false);
                break;
            case 5:
                Images[5].SetActive(false);
                break;
            case 6:
                Images[6].SetActive(false);
                break;
            case 7:
                Images[7].SetActive(false);
                break;
            case 8:
                Images[8].SetActive(false);
                break;
            case 9:
                Images[9].SetActive(false);
                break;
        }
    }
}
