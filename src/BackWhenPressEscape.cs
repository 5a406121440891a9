using UnityEngine;

public class BackWhenPressEscape : MonoBehaviour
{
	public string BackToLevel;
    // Update is called once per frame
    void Update () {
		// escape key
	 if(Input.GetKeyDown(KeyCode.Escape))
        {
			SelectWeapons.index = 0;
			Application.LoadLevel(BackToLevel);
        }
    }
}
