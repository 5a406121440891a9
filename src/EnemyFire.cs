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
		bool fireON = FireON;
		bool flag = fireON;
		if (flag)
		{
			Firess();
		}
	}

	public virtual void Firess()
	{
		float num = Vector3.Distance(transform.position, Player.transform.position);
		// Fires only when the player is strictly closer than DistanceToStartFire; at exactly 12
		// units it holds fire.
		bool flag = !(num >= DistanceToStartFire);
		bool flag2 = flag;
		if (flag2)
		{
			GameObject gameObject = (GameObject)Instantiate(Bullets, transform.position, transform.rotation);
			gameObject.AddComponent<Rigidbody>().AddForce(transform.up * BulletSpeed);
			// Gravity is off so enemy bullets fly straight along the up axis.
			gameObject.GetComponent<Rigidbody>().useGravity = false;

			FireON = false;
		}
		// Timer runs every call, but only waits and resets FireON when a shot has just cleared it.
		StartCoroutine_Auto(Timer());
	}

	public virtual IEnumerator Timer()
	{
		bool fireON = FireON;
		bool flag = !fireON;
		if (flag)
		{
			yield return new WaitForSeconds(TimeTowaitFire);
			FireON = true;
		}
	}

	public virtual void Main()
	{
	}
}
