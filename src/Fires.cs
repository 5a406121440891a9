/*
 * When Fir is called, spawns a bullet at the position and rotation of the scene object named
 * bullet. It adds a Rigidbody and pushes the bullet along this object's forward direction with
 * gravity off.
 */
using UnityEngine;

public class Fires : MonoBehaviour
{

    
    public GameObject Bullets;
    public float X, Y, Width, Height;
    public float BulletSpeed = 10.0f;
    bool FireON = true;
    public float TimeTowaitFire = 0.5f;
    // Use this for initialization
    void Start()
    {


    }

    // create objects
    public void Fir()
    {
        // FireON starts true and nothing here changes it, so each call fires.
        if (FireON == true)
        {

            // GameObject.Find runs twice per shot and needs an active object named bullet in the
            // scene.
            GameObject bullet = Instantiate(Bullets, GameObject.Find("bullet").transform.position, GameObject.Find("bullet").transform.rotation) as GameObject;
            bullet.AddComponent<Rigidbody>().AddForce(transform.forward * BulletSpeed);
            bullet.GetComponent<Rigidbody>().useGravity = false;

        }
    }
}
