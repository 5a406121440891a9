/*
 * Toggles background sound between playing and paused, showing AudioOn or AudioOff to match and
 * playing or pausing the AudioSource on AudioTurn.
 */
using UnityEngine;
using UnityEngine.UI;
public class Audio : MonoBehaviour {
    public GameObject AudioOn;
    public GameObject AudioOff;

    public GameObject AudioTurn;
    /// <summary>
    /// Starts false, so the first ToggleTurn call pauses the sound and shows AudioOff.
    /// </summary>
    private bool paused;
    public void ToggleTurn()
    {
        if (paused == true)
        {
            paused = false;
            AudioOn.SetActive(true);
            AudioOff.SetActive(false);
            AudioTurn.GetComponent<AudioSource>().Play();
        }
        else if (paused == false)
        {
            paused = true;
            AudioOn.SetActive(false);
            AudioOff.SetActive(true);
            AudioTurn.GetComponent<AudioSource>().Pause();
        }
    }
}
