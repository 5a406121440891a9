using UnityEngine;

public class OpenUrls : MonoBehaviour {

    public string urls;

    /// <summary>
    /// The target is set in the inspector on each button.
    /// </summary>
    public void OpenSocial()
    {
        // go to the address compliance
        Application.OpenURL(urls);
    }
	
	
}
