/*
 * Spins a corner piece about its vertical axis in coroutines, with start, loop and end sounds. The
 * caller must run Spin1 or Spin2 through StartCoroutine. Each plays the start clip, sets Spinning,
 * then turns RotoHallRoation 13 degrees per second until its counter passes -270, and plays the
 * end clip. While Spinning is true, Update switches to the looping clip once the start clip
 * finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RotoHallCornerScript : MonoBehaviour
{
	public float AlreadySpin;
	public bool Spinning;
	private AudioSource audioDevice;
	public Transform RotoHallRoation;
	public AudioClip aud_RotoHallStart;
	public AudioClip aud_RotoHallLoop;
	public AudioClip aud_RotoHallEnd;

	// Start is called before the first frame update
	void Start ()
	{
		audioDevice = GetComponent<AudioSource> ();
		Spinning = false;
		AlreadySpin = 0;
	}

	// Update is called once per frame
	void Update ()
	{
		// Skips the restart while the global audio pause is on, so the loop stays silent during a
		// pause.
		if (Spinning && !audioDevice.isPlaying && !AudioListener.pause) {
			audioDevice.clip = aud_RotoHallLoop;
			audioDevice.loop = true;
			audioDevice.Play ();
		}
	}

	public IEnumerator Spin1 ()
	{
		RotoHallRoation.transform.Rotate (new Vector3 (0f, 0f, 0f));

		audioDevice.clip = aud_RotoHallStart;
		audioDevice.loop = false;
		audioDevice.Play ();

		float Turn = 0;
		float TurnTarget = -270f;
		Spinning = true;
		AlreadySpin = 1;

		while (Turn > TurnTarget) {
			RotoHallRoation.transform.Rotate (new Vector3 (0f, -13f * Time.deltaTime, 0f));
			Turn -= 13f * Time.deltaTime;
			yield return null;
		}
		Spinning = false;

		audioDevice.clip = aud_RotoHallEnd;
		audioDevice.loop = false;
		audioDevice.Play ();
	}

	public IEnumerator Spin2 ()
	{
		RotoHallRoation.transform.Rotate (new Vector3 (0f, 0f, 0f));

		audioDevice.clip = aud_RotoHallStart;
		audioDevice.loop = false;
		audioDevice.Play ();

		// Starting at -180 leaves 90 degrees to turn, about 6.9 seconds at 13 degrees per second,
		// against 270 degrees (about 20.8 seconds) in Spin1.
		float Turn = -180;
		float TurnTarget = -270f;
		Spinning = true;
		AlreadySpin = 0;

		while (Turn > TurnTarget) {
			RotoHallRoation.transform.Rotate (new Vector3 (0f, -13f * Time.deltaTime, 0f));
			Turn -= 13f * Time.deltaTime;
			yield return null;
		}
		Spinning = false;

		audioDevice.clip = aud_RotoHallEnd;
		audioDevice.loop = false;
		audioDevice.Play ();
	}
}
