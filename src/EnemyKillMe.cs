using UnityEngine;

public class EnemyKillMe : MonoBehaviour {
    public AudioClip DeadSound;
	public static float Kill = 0;
	public int PlayerKills = 10;
	// Update is called once per frame
	void Update () 
	{


	}
	

	// detect enemy
	void OnTriggerEnter(Collider collider)
	{

		if (collider.tag == ("Enemy")) {
			
			print ("Killed");
			
			Destroy (collider.gameObject);
			// NextLevelstart ends the level at 9.0, which takes about 30 enemy hits at 0.3 each,
			// since float sums are not exact.
			Kill+=0.3f;

		}

	}
}
