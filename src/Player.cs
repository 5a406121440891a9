/*
 * Each frame tilts every active gun of the six up or down from the vertical input axis, nudging it
 * back when it passes its limits. It also turns the player body from the horizontal axis. Turning
 * slows while CamZoom.ZoomOn is set, so aiming through the scope is finer.
 */
using UnityEngine;

public class Player : MonoBehaviour {
    public GameObject play;
    public GameObject[] Gun;

    // Update is called once per frame
    void Update()
    {
        if (Gun[0].activeSelf)
        {
            // The limits compare the rotation quaternion's x component, not an angle in degrees.
            // Above 0.12 the gun is tipped back 5 degrees, and below -0.62 it is tipped forward 5
            // degrees, before this frame's input is applied.
            if (Gun[0].transform.localRotation.x > 0.12f)
            {
                Gun[0].transform.Rotate(new Vector3(-5, 0, 0));
            }
            if (Gun[0].transform.localRotation.x < -0.62f)
            {
                Gun[0].transform.Rotate(new Vector3(5, 0, 0));
            }
            // Input is inverted and scaled: an axis value of 1 rotates the gun -1.4 degrees about
            // its x axis this frame, so holding the stick tilts it continuously.
            Gun[0].transform.Rotate((-1 * CnControls.CnInputManager.GetAxis("Vertical")) * 1.4f, 0, 0);
        }
        // The other five guns repeat the same clamp and tilt. Gun must have at least six entries,
        // and more than one gun moves if several are active.
        if (Gun[1].activeSelf)
        {
            if (Gun[1].transform.localRotation.x > 0.12f)
            {
                Gun[1].transform.Rotate(new Vector3(-5, 0, 0));
            }
            if (Gun[1].transform.localRotation.x < -0.62f)
            {
                Gun[1].transform.Rotate(new Vector3(5, 0, 0));
            }
            Gun[1].transform.Rotate((-1 * CnControls.CnInputManager.GetAxis("Vertical")) * 1.4f, 0, 0);
        }
        if (Gun[2].activeSelf)
        {
            if (Gun[2].transform.localRotation.x > 0.12f)
            {
                Gun[2].transform.Rotate(new Vector3(-5, 0, 0));
            }
            if (Gun[2].transform.localRotation.x < -0.62f)
            {
                Gun[2].transform.Rotate(new Vector3(5, 0, 0));
            }
            Gun[2].transform.Rotate((-1 * CnControls.CnInputManager.GetAxis("Vertical")) * 1.4f, 0, 0);
            // Logs the quaternion's x, y and z components each frame, the values the limits above
            // compare against.
            print(Gun[2].transform.localRotation.x + " " + Gun[2].transform.localRotation.y + " " + Gun[2].transform.localRotation.z);
        }
        if (Gun[3].activeSelf)
        {
            if (Gun[3].transform.localRotation.x > 0.12f)
            {
                Gun[3].transform.Rotate(new Vector3(-5, 0, 0));
            }
            if (Gun[3].transform.localRotation.x < -0.62f)
            {
                Gun[3].transform.Rotate(new Vector3(5, 0, 0));
            }
            Gun[3].transform.Rotate((-1 * CnControls.CnInputManager.GetAxis("Vertical")) * 1.4f, 0, 0);
            print(Gun[3].transform.localRotation.x + " " + Gun[3].transform.localRotation.y + " " + Gun[3].transform.localRotation.z);
        }
        if (Gun[4].activeSelf)
        {
            if (Gun[4].transform.localRotation.x > 0.12f)
            {
                Gun[4].transform.Rotate(new Vector3(-5, 0, 0));
            }
            if (Gun[4].transform.localRotation.x < -0.62f)
            {
                Gun[4].transform.Rotate(new Vector3(5, 0, 0));
            }
            Gun[4].transform.Rotate((-1 * CnControls.CnInputManager.GetAxis("Vertical")) * 1.4f, 0, 0);
            print(Gun[4].transform.localRotation.x + " " + Gun[4].transform.localRotation.y + " " + Gun[4].transform.localRotation.z);
        }
        if (Gun[5].activeSelf)
        {
            if (Gun[5].transform.localRotation.x > 0.12f)
            {
                Gun[5].transform.Rotate(new Vector3(-5, 0, 0));
            }
            if (Gun[5].transform.localRotation.x < -0.62f)
            {
                Gun[5].transform.Rotate(new Vector3(5, 0, 0));
            }
            Gun[5].transform.Rotate((-1 * CnControls.CnInputManager.GetAxis("Vertical")) * 1.4f, 0, 0);
        }
        // Horizontal input turns the body 2.9 degrees per frame at full deflection, or 0.6 while
        // zoomed.
        if(!CamZoom.ZoomOn)
            play.transform.Rotate(0, CnControls.CnInputManager.GetAxis("Horizontal") * 2.9f, 0);
        else
            play.transform.Rotate(0, CnControls.CnInputManager.GetAxis("Horizontal") * 0.6f, 0);
    }
}
