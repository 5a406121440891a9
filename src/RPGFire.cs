/*
 * Tilts this object about its local Z axis from the Vertical input, at half of
 * PlayerFire.MovementSpeed, and turns it back when its rotation passes either limit.
 */
using UnityEngine;

public class RPGFire : MonoBehaviour {
    
	float val;
	// Use this for initialization

	void Start () {
	
	}

	const float maxZPos = 0.45f;

	// rotate object until its done
	void Update ()
	{
		// localRotation.z is a quaternion component, not an angle: 0.45 is about 53 degrees of
		// tilt, and -0.1 is about -11.5.
		if(transform.localRotation.z <= maxZPos)
		{

			transform.Rotate(new Vector3(0, 0, CnControls.CnInputManager.GetAxis("Vertical") * (PlayerFire.MovementSpeed/2)));
		}
		else
		{
			transform.Rotate(new Vector3(0, 0, -1));
		}

		if(transform.localRotation.z <= -0.1f)
		{
			// Below the lower limit it turns back 3 degrees per frame, faster than the 1 degree
			// used above the upper limit.
			transform.Rotate(new Vector3(0, 0, 3));
		}
	}
}
