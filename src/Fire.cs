/*
 * Moves this object toward the Player object until within DistanceToStartFire, always facing a
 * point FixLookAt units along -x and 3 units above the player.
 */
using UnityEngine;

public class Fire : MonoBehaviour {
    public Transform Player;
    public static float speed = 1;
    public float DistanceToStartFire = 12f;
    public float FixLookAt = 4f;

    // Use this for initialization
    void Start () {
        Player = GameObject.Find("Player").transform;
    }
	
	// Update is called once per frame
	void FixedUpdate () {
        float dis = Vector3.Distance(transform.position, Player.transform.position);
        // Inside FixedUpdate deltaTime is the fixed step, so speed 1 at a 0.02 s step moves 0.02
        // units per step.
        float step = speed * Time.deltaTime;
        if (dis > DistanceToStartFire)
            transform.position = Vector3.MoveTowards(transform.position, Player.position, step);
        transform.LookAt(new Vector3(Player.position.x - FixLookAt, Player.position.y +3, Player.position.z));
    }
}
