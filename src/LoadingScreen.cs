/*
 * On Start, begins loading LevelName asynchronously. While the load runs, it draws fullProgressBar
 * 600 pixels wide times the load progress.
 */
using UnityEngine;
using System.Collections;
public class LoadingScreen : MonoBehaviour
{

    public string LevelName;
    public Texture2D fullProgressBar;
	AsyncOperation async;

	void Start () {
        StartCoroutine(LoadALevel(LevelName));
    }

    IEnumerator LoadALevel( string levelName )
    {
        yield return new WaitForSeconds(0);
		async = Application.LoadLevelAsync(levelName);
		
		yield return async;
		
	
    }

    void OnGUI()
    {

		// async stays null until the coroutine resumes after its zero-second wait, so nothing is
		// drawn before then.
		if (async != null) {
			GUI
			.DrawTexture(new Rect(Screen.width / 2.8f, Screen.height / 1.15f, 600*async.progress, 60), fullProgressBar);
		
		} 

	}
}
