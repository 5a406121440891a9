/*
 * Quits the application when Exits is called; Application.Quit has no effect in the editor.
 */
using UnityEngine;

public class ExitGame : MonoBehaviour {

	public void Exits()
    {
        Application.Quit();
    }
}
