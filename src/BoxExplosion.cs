/*
 * A box that, when a collider tagged Player enters its trigger, spawns the Explosion prefab at the
 * box's position and rotation and then removes the box.
 */
using System;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public sealed class MonoPInvokeCallbackAttribute : Attribute { public MonoPInvokeCallbackAttribute(Type type) { } }

public class BoxExplosion : MonoBehaviour
{
    public GameObject Explosion;

    // Use this for initialization
    void Start()
    {
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            Instantiate(Explosion, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }
}
