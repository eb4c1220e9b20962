/*
 * Plays aud_ElvClose once on this object's AudioSource; Start must run first.
 */
using UnityEngine;

public class ElevateScript : MonoBehaviour
{
	public AudioClip aud_ElvClose;
	private AudioSource audioDevice;

	void Start()
	{
		audioDevice = GetComponent<AudioSource>();
	}

	public void ElvClose()
	{
		audioDevice.PlayOneShot(aud_ElvClose);
	}
}
