/*
 * Tilts Player about its X axis by +2 degrees for a trigger tagged Back and by -2 for one tagged
 * Front, both on entering and on each stay callback.
 */
using UnityEngine;

public class PlayerLimitRotation : MonoBehaviour {
	public Transform  Player;

    /// <summary>
    /// Runs on every physics step while contact lasts, so the tilt keeps adding up until the
    /// colliders separate.
    /// </summary>
    void OnTriggerStay(Collider coll)
    {
        if (coll.tag == "Back")
        {
            Player.transform.Rotate(new Vector3(2f, 0, 0));
        }

        else if (coll.tag == "Front")
        {
            Player.transform.Rotate(new Vector3(-2f, 0, 0));
        }
    }

    void OnTriggerEnter(Collider coll)
    {
        if (coll.tag == "Back")
        {
            Player.transform.Rotate(new Vector3(2f, 0, 0));
        }

        else if (coll.tag == "Front")
        {
            Player.transform.Rotate(new Vector3(-2f, 0, 0));
        }
    }
}
