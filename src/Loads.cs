/*
 * Loads the scene named LevelName when Lods is called, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loads : MonoBehaviour {

    public string LevelName;

    public void Lods()
    {
		SceneManager.LoadScene (LevelName);
    }
}
