/*
 * Toggles a scope zoom on whichever of three cameras is active, and shows the zoom button only
 * while one of them is. The static ZoomOn flag is shared, and Player reads it to slow turning.
 * Zooming in narrows the field of view to 3 degrees and yaws the three fire points to -90. Zooming
 * out restores 60 degrees and -87.5.
 */
using UnityEngine;

public class CamZoom : MonoBehaviour {
	public static bool ZoomOn;	
	public Camera[] Cam;
	public GameObject ZoomingUI, CrossHair, ZoomBtn;
	public Transform FirePos1, FirePos2, FirePos3;
	
	// Update is called once per frame
	void Update () {
		if (Cam[0].isActiveAndEnabled || Cam[1].isActiveAndEnabled || Cam[2].isActiveAndEnabled) {
			ZoomBtn.SetActive (true);
		} else {
			ZoomBtn.SetActive (false);
			// With no camera active, the zoom overlay is hidden only if zoom is off.
			if(!ZoomOn)
				ZoomingUI.SetActive (false);
		} 
	}

	public void Zoom(){
		if (Cam [0].isActiveAndEnabled) {
			Zooming (Cam [0]);
			print ("On 1");
		}
		if (Cam [1].isActiveAndEnabled) {
			Zooming (Cam [1]);
			print ("On 2");
		}
		if (Cam [2].isActiveAndEnabled) {
			Zooming (Cam [2]);
			print ("On 3");
		}
	}
	void Zooming(Camera cam){
		if (!ZoomOn)
			ZoomOn = true;
		else if(ZoomOn)
			ZoomOn = false;
		
		if(ZoomOn){
			ZoomingUI.SetActive (true);
			CrossHair.SetActive (false);
			cam.fieldOfView = 3;
			FirePos1.localRotation = Quaternion.Euler (new Vector3 (0, -90, 0));
			FirePos2.localRotation = Quaternion.Euler (new Vector3 (0, -90, 0));
			FirePos3.localRotation = Quaternion.Euler (new Vector3 (0, -90, 0));
		}
		else {
			FirePos1.localRotation = Quaternion.Euler (new Vector3 (0, -87.5f, 0));
			FirePos2.localRotation = Quaternion.Euler (new Vector3 (0, -87.5f, 0));
			FirePos3.localRotation = Quaternion.Euler (new Vector3 (0, -87.5f, 0));
			CrossHair.SetActive (true);
			ZoomingUI.SetActive (false);
			cam.fieldOfView = 60;
		}
	}
}
