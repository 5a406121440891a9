/*
 * Runs the player's gun. Update lets Firess shoot only while the FireON flag is set. Each shot
 * clears the flag, and Timer sets it again after TimeTowaitFire.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class FireGun : MonoBehaviour
{
	public float BulletSpeed = 10f;

	public GameObject Bullets;

	public float TimeTowaitFire = 1f;

	public GameObject FireLight;

	private bool FireON = true;

	private Animation Anima;

	public AnimationClip anim;

	public AnimationClip Idle;

	public virtual void Start()
	{
		Anima = GetComponent<Animation>();
	}

	public virtual void Update()
	{
		if (FireON)
		{
			// The muzzle light is hidden while the gun is ready and shown during the cooldown.
			FireLight.SetActive(false);
			Firess();
		}
		else
		{
			FireLight.SetActive(true);
		}
	}

	public virtual void Firess()
	{
		// The left mouse button must be held and no animation may be playing, so the length of the
		// fire clip also limits how fast the gun shoots.
		if (Input.GetMouseButton(0) && !Anima.isPlaying)
		{
			// The spawn point is looked up each shot by the object name "bullet".
			GameObject bullet = (GameObject)Instantiate(Bullets, GameObject.Find("bullet").transform.position, GameObject.Find("bullet").transform.rotation);
			bullet.AddComponent<Rigidbody>().AddForce(transform.forward * BulletSpeed);
			bullet.GetComponent<Rigidbody>().useGravity = false;
			FireON = false;
			Anima.Play(anim.name);
		}
		// With no shot, FireON stays true and Timer returns at once.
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
