/*
 * Drives one enemy. Each frame it faces the player and walks toward them until it is within a
 * random firing distance. In range, it plays the fire animation and launches a bullet whenever the
 * WaitFire coroutine has re-armed StartFireOn. A trigger hit from an object tagged Player kills it
 * once, adding 55 to PlayNextLevel.Scores and one to the shared Enemykilled count. It then tilts
 * and rises for 1.4 seconds before it is destroyed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class EnemyMove : MonoBehaviour {

	GameObject player;
	public static float speed = 10.0f;
	float DistanceFromEnemyToMe;
	float fireDistance;
	private Animation anim;
    public AnimationClip walk;
    public AnimationClip Fire;
    public GameObject StartFirePoint;
    public GameObject Bullets;
    public float BulletSpeed;
    public float WaitTimeFire;
    private bool StartFireOn;
    public static int Enemykilled = 0;
    private bool Dies = false;
    public string Level;
	public GameObject ExposionFire;
	[Range(5, 20)]
	public int  MinRandEnemyShotPoint;
	[Range(20,50)]
	public int  MaxRandEnemyShotPoint;
	private bool isDie;
	// Use this for initialization
	void Start () {
		
        player = GameObject.Find("Player");
        anim = GetComponent<Animation>();
        StartCoroutine(WaitFire());
		// Random.Range with int arguments excludes the maximum, so with 5 and 20 the distance is a
		// whole number from 5 to 19.
		fireDistance = Random.Range(MinRandEnemyShotPoint, MaxRandEnemyShotPoint);
		}
	
	// Update is called once per frame
	void Update () {
		DistanceFromEnemyToMe = Vector3.Distance (player.transform.position, transform.position);
		
		// looking to player
	    if(Dies == false)
        {
		    // The target height is set to 0, so an enemy standing at ground level turns only about
		    // its vertical axis.
		    transform.LookAt(new Vector3(player.transform.position.x, 0, player.transform.position.z ));
        }
        // back Enemy death
        if (Dies == true)
        {
            transform.Rotate(new Vector3(-1, 0, 0));
            transform.position += new Vector3(0.0f, 0.08f, -0.02f);
            // A dying enemy neither fires nor walks.
            return;
        }
        // fire 
		if (DistanceFromEnemyToMe <= fireDistance) {
            
            anim.CrossFade(Fire.name);
            if (StartFireOn == true)
            {
                GameObject bullet = Instantiate(Bullets, StartFirePoint.transform.position, StartFirePoint.transform.rotation) as GameObject;
                // A Rigidbody is added to each spawned bullet and pushed along the enemy's facing,
                // with gravity turned off so it flies straight.
                bullet.AddComponent<Rigidbody>().AddForce(transform.forward * BulletSpeed);
                bullet.GetComponent<Rigidbody>().useGravity = false;
                // Clearing the flag allows one shot per WaitTimeFire seconds until the coroutine
                // sets it again.
                StartFireOn = false;
            }
            
		} else {
            
            // move to player position
            anim.CrossFade( walk.name);
			float step = speed * Time.deltaTime;
			transform.position = (Vector3.MoveTowards (transform.position, player.transform.position, step));
		}
	}
    IEnumerator WaitFire()
    {
		// Runs for the enemy's whole life, and the flag stays true while the enemy is out of
		// range, so the first shot comes as soon as the enemy reaches fireDistance.
		while (true) {
			yield return new WaitForSeconds (WaitTimeFire); // wait
			StartFireOn = true;
		}
    }
	
	// detect our bullets
	void OnTriggerEnter(Collider col)
	{
		// isDie stops a second hit during the 1.4-second death from adding score or kills again.
		if (col.tag == ("Player") && !isDie) {
			PlayNextLevel.Scores += 55;
			Enemykilled++;
			Destroy (col.gameObject);
			Dies = true;
			GetComponent<AudioSource> ().Play ();
			isDie = true;
			Destroy (gameObject, 1.4f);
		}
	}
}
