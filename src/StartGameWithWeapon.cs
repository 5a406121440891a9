/*
 * Pauses time at start and enables the start button only when the weapon's saved value is "On".
 * StartGame sets time back to 1, hides the menu and shows the weapon.
 */
using UnityEngine;

public class StartGameWithWeapon : MonoBehaviour {


    public string WeaponName;

    public GameObject Weapon;

    public UnityEngine.UI.Button btn;

    public GameObject Menu;

    void Start()
    {
        Time.timeScale = 0;

        if (PlayerPrefs.GetString(WeaponName) == "On")
        {
            btn.interactable = true;
        }
        else
        {
            btn.interactable = false;
        }
    }

    public void StartGame()
    {
        Time.timeScale = 1;

        Menu.SetActive(false);

        Weapon.SetActive(true);
    }
}
