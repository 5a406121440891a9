/*
 * While a trigger tagged RPG touches this object, tilts Player about its X axis by +2 degrees per
 * callback; for RPGHEAD it tilts by -2.
 */
using UnityEngine;

public class LimitRotation : MonoBehaviour {

	public GameObject Player;

    void OnTriggerStay(Collider coll)
    {
        if(coll.tag == "RPG")
        {
			Player.transform.Rotate(new Vector3(2f,0,0));
		} else if(coll.tag == "RPGHEAD")
        {
			Player.transform.Rotate(new Vector3(-2f,0,0));
        }
		// Logs the touching object on every call, including objects with neither tag.
		print (coll.gameObject);
    }


	void OnTriggerEnter(Collider coll)
	{
		if(coll.tag == "RPG")
		{
			Player.transform.Rotate(new Vector3(2f,0,0));
		} else if(coll.tag == "RPGHEAD")
		{
			Player.transform.Rotate(new Vector3(-2f,0,0));
		}
		print (coll.gameObject);
	}
}
