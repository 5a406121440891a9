/*
 * While enabled, plays the reload animation and sound every frame and sets TurnFireOn.ReloadPlayer
 * to 0. This lets TurnFireOn disable the component on its next Update.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerReload : MonoBehaviour
{
	private Animation Anima;

	public AnimationClip Reload;

	public AudioClip ReloadAudio;

	public virtual void Start()
	{
		Anima = GetComponent<Animation>();
	}

	public virtual void Update()
	{
        Anima.Play(Reload.name);
        GetComponent<AudioSource>().PlayOneShot(ReloadAudio);
        TurnFireOn.ReloadPlayer = 0;			
	}

	public virtual void Main()
	{
	}
}
