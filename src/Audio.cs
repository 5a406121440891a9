using UnityEngine;
using UnityEngine.UI;
public class Audio : MonoBehaviour {
    public GameObject AudioOn;
    public GameObject AudioOff;

    public GameObject AudioTurn;
    private bool AudioTurnOb;
    /// <summary>
    /// The flag starts false, so the first press pauses the music and shows the "off" icon.
    /// </summary>
    public void ToggleTurn()
    {
        if (AudioTurnOb == true)
        {
            AudioTurnOb = false;
            AudioOn.SetActive(true);
            AudioOff.SetActive(false);
            AudioTurn.GetComponent<AudioSource>().Play();
        }
        else if (AudioTurnOb == false)
        {
            AudioTurnOb = true;
            AudioOn.SetActive(false);
            AudioOff.SetActive(true);
            AudioTurn.GetComponent<AudioSource>().Pause();
        }
    }
}
