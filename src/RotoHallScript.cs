/*
 * Drives the rotating hall through an Animator and plays its start, loop and end sounds. Each of
 * Spin1 to Spin4 fires its animator trigger, plays the start clip, starts a 7-second timer and
 * sets AlreadySpin to 1, 2, 3 or 0 in turn. Update counts the timer down while Spinning, keeps the
 * loop clip going once the start clip ends, and plays the end clip at zero.
 */
using UnityEngine;

public class RotoHallScript : MonoBehaviour
{
	public float SpinTimer;
	public float AlreadySpin;
	public bool Spinning;
	public Animator Spin;
	private AudioSource audioDevice;
	public AudioClip aud_RotoHallStart;
	public AudioClip aud_RotoHallLoop;
	public AudioClip aud_RotoHallEnd;

	private void Start ()
	{
		audioDevice = GetComponent<AudioSource> ();
		Spinning = false;
		AlreadySpin = 0;
	}


	void Update ()
	{
		// The timer only counts down while Spinning. The end branch below runs once, because it
		// clears Spinning.
		if (SpinTimer > 0f & Spinning) {
			SpinTimer -= 1f * Time.deltaTime;
		}
		if (SpinTimer <= 0f & Spinning) {
			Spinning = false;

			audioDevice.clip = aud_RotoHallEnd;
			audioDevice.loop = false;
			audioDevice.Play ();
		}

		if (Spinning && !audioDevice.isPlaying && !AudioListener.pause) {
			audioDevice.clip = aud_RotoHallLoop;
			audioDevice.loop = true;
			audioDevice.Play ();
		}
	}

	public void Spin1 ()
	{
		SpinTimer = 7f;
		Spinning = true;

		audioDevice.clip = aud_RotoHallStart;
		audioDevice.loop = false;
		audioDevice.Play ();

		Spin.SetTrigger ("Spin1");
		AlreadySpin = 1;
	}

	public void Spin2 ()
	{
		SpinTimer = 7f;
		Spinning = true;

		audioDevice.clip = aud_RotoHallStart;
		audioDevice.loop = false;
		audioDevice.Play ();

		Spin.SetTrigger ("Spin2");
		AlreadySpin = 2;
	}

	public void Spin3 ()
	{
		SpinTimer = 7f;
		Spinning = true;

		audioDevice.clip = aud_RotoHallStart;
		audioDevice.loop = false;
		audioDevice.Play ();

		Spin.SetTrigger ("Spin3");
		AlreadySpin = 3;
	}

	public void Spin4 ()
	{
		SpinTimer = 7f;
		Spinning = true;

		audioDevice.clip = aud_RotoHallStart;
		audioDevice.loop = false;
		audioDevice.Play ();

		Spin.SetTrigger ("Spin4");
		AlreadySpin = 0;
	}
}
