/*
 * Fires rockets from the Gun object's position and rotation each time Updates is called while
 * FireON is set. Firess clears the flag, and Timer sets it again after TimeTowaitFire.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class RPG : MonoBehaviour
{
	public float BulletSpeed = 10f;

	public GameObject Bullets;

	public float TimeTowaitFire = 1f;

	public GameObject Gun;

	private bool FireON = true;

	public virtual void Updates()
	{
		if (FireON)
		{
			Firess();
		}
	}

	public virtual void Firess()
	{

        GameObject rocket = (GameObject)Instantiate(Bullets, Gun.transform.position, Gun.transform.rotation);
		// The force uses this object's forward axis, not Gun's, and gravity is off, so the rocket
		// keeps a straight line.
		rocket.AddComponent<Rigidbody>().AddForce(transform.forward * BulletSpeed);
		rocket.GetComponent<Rigidbody>().useGravity = false;
		FireON = false;
		StartCoroutine_Auto(Timer());

    }

	public virtual IEnumerator Timer()
	{
		if (!FireON)
		{
			yield return new WaitForSeconds(TimeTowaitFire);
			FireON = true;
		}
	}

	public virtual void Main()
	{
	}
}
