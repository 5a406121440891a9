using UnityEngine;



public class Options : MonoBehaviour {


    // buttons inside and exit of game
    

    // Main menu
	public GameObject Menu;
    // options menu
	public GameObject OptionsMenu;
	public void Option()
    {
		Menu.SetActive (false);
		OptionsMenu.SetActive (true);
	}


	 // Main menu

	public void MainMenu()
	{
		Menu.SetActive (true);
		OptionsMenu.SetActive (false);

	}

    
    // Update is called once per frame
    void Update()
    {
        //options menu and escape button
        if(OptionsMenu.activeSelf == true && Input.GetKey(KeyCode.Escape))
        {

			// Escape works like the back button, but only while the options panel is open.
			Menu.SetActive(true);
			OptionsMenu.SetActive(false);
        }
    }
}
