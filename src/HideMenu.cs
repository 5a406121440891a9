/*
 * Shows or hides the menu according to ON_OFF, and shows the pause buttons, fire button and
 * controls only while the menu is hidden. It then sets Time.timeScale to TimeScal.
 */
using UnityEngine;

public class HideMenu : MonoBehaviour {
    public GameObject Menu;
    public bool ON_OFF;
    public GameObject PauseButton;
    public GameObject PauseButtonBk;
    public GameObject Control;
    public GameObject FireButton;
    public float TimeScal;
    // Use this for initialization
    void Start () {
	
	}

    // showing menu
    public void ShowHide()
    {
        Menu.SetActive(ON_OFF);
        PauseButton.SetActive(!ON_OFF);
        PauseButtonBk.SetActive(!ON_OFF);

       
        if (ON_OFF == true)
        {
            FireButton.SetActive(false);
            Control.SetActive(false);

        }

        if (ON_OFF == false)
        {
            FireButton.SetActive(true);
            Control.SetActive(true);
        }

		// timeScale comes only from TimeScal, not from ON_OFF, so showing the menu freezes the
		// game only if TimeScal is 0.
		Time.timeScale = TimeScal;
    }

  }
