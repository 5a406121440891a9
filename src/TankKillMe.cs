/*
 * On a trigger contact with an object tagged TankBomb, adds one to EnemyKillMe.Kill, spawns
 * Explosion at this transform and destroys the bomb.
 */
using UnityEngine;

public class TankKillMe : MonoBehaviour {

    public AudioClip DeadSound;

    public GameObject Explosion;

    public int PlayerKills = 10;

    void OnTriggerEnter(Collider collider)
    {
            if (collider.tag == "TankBomb")
            {
                EnemyKillMe.Kill++;
                Instantiate(Explosion, transform.position, transform.rotation);
                Destroy(collider.gameObject);
                print("Hit");
            }   
    }
}
