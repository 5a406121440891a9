using System;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[Serializable]
public class BombFire : MonoBehaviour
{
	public float BulletSpeed = 10f;

	public GameObject Bombs;

	public float TimeTowaitFire = 1f;

	public float BombMass = 1f;

	public int AllowdBombsNumber = 10;

	public GameObject AllowedBombsUI;

	public GameObject explosion;

	public float TimeToStartExpolsion = 3f;

	private bool FireON = true;

	public GameObject FirePoint;

	public virtual void Start()
	{
		AllowedBombsUI.GetComponent<UnityEngine.UI.Text>().text = RuntimeServices.op_Addition("Bombs   ", AllowdBombsNumber);
	}

	public virtual void Updates()
	{
		bool fireON = FireON;
		// Firing needs FireON set and at least one bomb left; with none left the counter label
		// still refreshes but nothing spawns.
		bool flag = fireON;
		if (flag)
		{
			bool allowdBombsNumber = AllowdBombsNumber > 0;
			bool flag2 = allowdBombsNumber;
			if (flag2)
			{
				StartCoroutine_Auto(Firess());
			}
		}
		AllowedBombsUI.GetComponent<Text>().text = RuntimeServices.op_Addition("Bombs   ", AllowdBombsNumber);
		print(AllowdBombsNumber);
	}

	public virtual IEnumerator Firess()
	{
		GameObject bull = (GameObject)Instantiate(Bombs, transform.position, transform.rotation);
		// The force is a single impulse along the local up axis, so with mass 1 a BulletSpeed of
		// 10 gives a small push.
		bull.AddComponent<Rigidbody>().AddForce(transform.up * BulletSpeed);
		bull.GetComponent<Rigidbody>().useGravity = true;
		bull.GetComponent<Rigidbody>().mass = BombMass;
		AllowdBombsNumber--;
		FireON = false;
		// Timer is started after FireON turns false, so it sees the flag cleared and waits
		// TimeTowaitFire before re-enabling fire.
		StartCoroutine_Auto(Timer());
		yield return new WaitForSeconds(TimeToStartExpolsion);
		// The explosion spawns where the bomb has rolled to after the delay, not where it was
		// thrown.
		GameObject Explosion = (GameObject)Instantiate(explosion, bull.transform.position, Quaternion.identity);
		Destroy(bull);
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
