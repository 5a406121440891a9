using UnityEngine;

public class DestroyBullet : MonoBehaviour
{
    public float TimeToDestroy = 5;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()

    {
        // Removes this object TimeToDestroy seconds later, five by default.
        Destroy(gameObject, TimeToDestroy);
    }
}
