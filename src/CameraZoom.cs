using UnityEngine;

public class CameraZoom : MonoBehaviour {
    public GameObject Cam1;
    public GameObject Cam2;

	public float ZoomSpeed = 0.1f;
	private bool cam = true;
	/// <summary>
	/// The zoom camera uses ZoomSpeed as turn speed; switching back sets 2.55 and drops any slider
	/// value.
	/// </summary>
	public void CameraSwitch()
    {

		if (cam == true) 
		{

			Cam1.SetActive(false);
			Cam2.SetActive(true);
			cam = false;
			PlayerFire.MovementSpeed = ZoomSpeed;
			
		} else if(cam == false) 
		{

				Cam1.SetActive(true);
				Cam2.SetActive(false);
				cam = true;
				PlayerFire.MovementSpeed = 2.55f;

		}
    }
}
