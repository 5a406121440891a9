using UnityEngine;
using System.Collections;

public class Hints : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
        StartCoroutine(HintsHide());	
	}
    public float TimeToDisable = 6.0f;
    IEnumerator HintsHide()
    {
        yield return new WaitForSeconds(TimeToDisable);
        // The hint object is destroyed, not just hidden, so it cannot be shown again.
        Destroy(gameObject); // show a few seconds and disable
        
    }
}
