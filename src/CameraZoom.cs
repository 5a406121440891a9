/*
 * Switches between two cameras on each call and sets the shared PlayerFire turn speed: ZoomSpeed
 * while Cam2 is active, and a fixed 2.55 when switching back to Cam1.
 */
using UnityEngine;

public class CameraZoom : MonoBehaviour {
    public GameObject Cam1;
    public GameObject Cam2;

	public float ZoomSpeed = 0.1f;
	private bool cam1Active = true;
	public void CameraSwitch()
    {

		if (cam1Active == true) 
		{

			Cam1.SetActive(false);
			Cam2.SetActive(true);
			cam1Active = false;
			PlayerFire.MovementSpeed = ZoomSpeed;
			
		} else if(cam1Active == false) 
		{

				Cam1.SetActive(true);
				Cam2.SetActive(false);
				cam1Active = true;
				PlayerFire.MovementSpeed = 2.55f;

		}
    }
}
