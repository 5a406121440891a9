/*
 * Drops timed bombs. Each call to Updates checks the FireON flag and whether bombs remain; if both
 * pass, it starts Firess, which launches a bomb, spends one and clears the flag. Timer sets the
 * flag back after TimeTowaitFire, and the bomb is replaced by an explosion after
 * TimeToStartExpolsion. Updates also refreshes the on-screen count.
 */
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
		// The label shows the starting count before any bomb is thrown, e.g. "Bombs   10".
		AllowedBombsUI.GetComponent<UnityEngine.UI.Text>().text = RuntimeServices.op_Addition("Bombs   ", AllowdBombsNumber);
	}

	public virtual void Updates()
	{
		if (FireON)
		{
			if (AllowdBombsNumber > 0)
			{
				StartCoroutine_Auto(Firess());
			}
		}
		AllowedBombsUI.GetComponent<Text>().text = RuntimeServices.op_Addition("Bombs   ", AllowdBombsNumber);
		print(AllowdBombsNumber);
	}

	public virtual IEnumerator Firess()
	{
		GameObject bomb = (GameObject)Instantiate(Bombs, transform.position, transform.rotation);
		// The push goes along this object's local up axis, scaled by BulletSpeed.
		bomb.AddComponent<Rigidbody>().AddForce(transform.up * BulletSpeed);
		bomb.GetComponent<Rigidbody>().useGravity = true;
		bomb.GetComponent<Rigidbody>().mass = BombMass;
		AllowdBombsNumber--;
		// Clearing FireON stops Updates from starting another Firess until Timer sets it again, so
		// with TimeTowaitFire at 1 a bomb goes out at most once a second.
		FireON = false;
		StartCoroutine_Auto(Timer());
		yield return new WaitForSeconds(TimeToStartExpolsion);
		// The explosion appears wherever the bomb has moved to during the wait, not where it was
		// launched.
		Instantiate(explosion, bomb.transform.position, Quaternion.identity);
		Destroy(bomb);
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
