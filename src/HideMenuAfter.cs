using UnityEngine;
using System.Collections;

public class HideMenuAfter : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
        // A new coroutine starts every frame while active; the first one to finish hides the
        // object after 3 s.
        HideAfter();
	}


    void HideAfter()
    {
        StartCoroutine(Hide());

    }

    // hiding when level completed
    IEnumerator Hide()
    {
        yield return new WaitForSeconds(3.0f);
        gameObject.SetActive(false);
    }
}
