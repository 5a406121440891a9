/*
 * Draws four on-screen arrow buttons. While one is held, it rotates the object named Player by
 * LookSpeed degrees on each OnGUI call: Up and Down pitch it around its local X axis, and Left and
 * Right yaw it around its local Y axis.
 */
using UnityEngine;

public class UserControl : MonoBehaviour {

    public Texture Up;
    public Texture Down;
    public Texture Left;
    public Texture Right;

    public GUISkin skin;

    public float LookSpeed = 3.0f;

	// Use this for initialization
    void Start()
    {

    }
	
    void OnGUI()
    {
        GUI.skin = skin;

       // The rectangles are fixed pixel values (x, y, width, height) measured from the top-left of
       // the screen. For example, Up sits at 165,370 and is 130 pixels square, so the layout does
       // not scale with resolution.
       if( GUI.RepeatButton(new Rect(165,370,130,130),Up) == true)
        {
            GameObject.Find("Player").transform.Rotate(-LookSpeed, 0, 0);
        }
       if (GUI.RepeatButton(new Rect(165,520,130,130),Down) == true)
       {
           GameObject.Find("Player").transform.Rotate(+LookSpeed, 0, 0);
       }
       if (GUI.RepeatButton(new Rect(260, 445, 130, 130), Right) == true)
       {
           GameObject.Find("Player").transform.Rotate(0, LookSpeed, 0);
       }
       if (GUI.RepeatButton(new Rect(65, 445, 130, 130), Left) == true)
       {
           GameObject.Find("Player").transform.Rotate(0, -LookSpeed, 0);
       }
    }
}
