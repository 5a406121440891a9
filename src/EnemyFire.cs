/*
 * Shoots at the object named "Player" while it is within DistanceToStartFire. Update calls Firess
 * whenever FireON is set, Firess fires and clears the flag, and Timer sets it again after
 * TimeTowaitFire.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class EnemyFire : MonoBehaviour
{
	public float BulletSpeed = 10f;

	public GameObject Bullets;

	public float TimeTowaitFire = 1f;

	public Transform Player;

	private bool FireON = true;

	public float DistanceToStartFire = 12f;

	public virtual void Start()
	{
		Player = GameObject.Find("Player").transform;
	}

	public virtual void Update()
	{
		if (FireON)
		{
			Firess();
		}
	}

	public virtual void Firess()
	{
		float distance = Vector3.Distance(transform.position, Player.transform.position);
		// With the default range of 12, a player 10 units away draws a bullet and one 15 units
		// away does not.
		if (distance < DistanceToStartFire)
		{
			GameObject bullet = (GameObject)Instantiate(Bullets, transform.position, transform.rotation);
			bullet.AddComponent<Rigidbody>().AddForce(transform.up * BulletSpeed);
			bullet.GetComponent<Rigidbody>().useGravity = false;

			FireON = false;
		}
		// Timer is started even when no shot is fired; FireON is then still true, so it ends at
		// once and the range check repeats on the next frame.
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
