using UnityEngine;

public class PlayerFire : MonoBehaviour
{
    public Animation Anima;
    public static float MovementSpeed = 6.0f;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
		// Keeps the phone screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // The rotation is applied every frame with no deltaTime, so turning speed follows the
        // frame rate.
        transform.Rotate(new Vector3(0, CnControls.CnInputManager.GetAxis("Horizontal") * MovementSpeed, 0));
    }
}
