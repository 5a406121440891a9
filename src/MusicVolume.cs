/*
 * Applies the Slider value on Slid to the AudioSource on Audiosource and also stores it in the
 * static SoundVolume, which is shared across instances.
 */
using UnityEngine;
using UnityEngine.UI;
public class MusicVolume : MonoBehaviour {
    public GameObject Audiosource;
    public GameObject Slid;
	public static float SoundVolume = 1;
    public void Volumes()
    {
		Audiosource.GetComponent<AudioSource> ().volume = Slid.GetComponent<Slider> ().value;
        SoundVolume = Slid.GetComponent<Slider>().value;
    }
}
