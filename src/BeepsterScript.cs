/*
 * Beeps on a loop during a 185-second countdown while a coroutine slowly lowers the pitch. When
 * the countdown reaches zero it turns Angry, loops a scream, shows the Evil sprite and chases the
 * player's position each LateUpdate. Both the countdown and the agent's movement halt while
 * TheTest is Activated and Spotted is true. Reset, which ButtonBeepster calls, restores pitch 1
 * and the full countdown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public class BeepsterScript : MonoBehaviour
{
	public Transform player;
	NavMeshAgent agent;
	public bool Angry;
	public bool StopTime;
	public bool AngrySoundPlayed;
	public float Timer;

	public TheTestScript TheTest;

	public SpriteRenderer spriteImage;
	public Sprite Normal;
	public Sprite Evil;


	public AudioClip aud_beeping;
	public AudioClip aud_screaming;
	public AudioSource audioDevice;

	void Start()
	{
		audioDevice = GetComponent<AudioSource>();
		agent = GetComponent<NavMeshAgent>();
		Timer = 185f;
		StopTime = false;
		Angry = false;
		AngrySoundPlayed = false;
		audioDevice.pitch = 1f;
		StartCoroutine(PitchController());
	}

	void Update()
	{
		// StopTime freezes the countdown for the frames in which TheTest has spotted the player.
		if (Timer > 0 && StopTime == false && Angry == false)
		{
			Timer = Timer - 1f * Time.deltaTime;
		}

		if (Timer <= 0 && Angry == false)
		{
			Angry = true;
		}

		if (TheTest.Activated && TheTest.Spotted == true)
		{
			StopTime = true;
			agent.isStopped = true;
		} else
		{
			StopTime = false;
			agent.isStopped = false;
		}
	}

	void FixedUpdate()
    {
		if (Angry == false)
		{
			// The beep is restarted only when nothing is playing, so its loop is not restarted
			// every physics step.
			if (audioDevice.isPlaying == false)
			{
				audioDevice.clip = aud_beeping;
				audioDevice.loop = true;
				audioDevice.Play();
			}

		} else if (Angry == true && AngrySoundPlayed == false)
		{
			audioDevice.Stop();
			AngrySoundPlayed = true;
			audioDevice.clip = aud_screaming;
			audioDevice.loop = true;
			audioDevice.Play();
		}


		if (Angry == false)
		{
			spriteImage.sprite = Normal;
		}

		else if (Angry == true)
		{
			spriteImage.sprite = Evil;
		}
	}

	void LateUpdate()
	{
		if (Angry == true)
		{
			TargetPlayer();
		}
	}

	void TargetPlayer()
	{
		agent.SetDestination(player.position);
	}

	public void Reset()
	{
		audioDevice.pitch = 1f;
		Timer = 185f;
	}

	IEnumerator PitchController()
	{
		// The coroutine ends when the countdown reaches zero.
		while (Timer > 0f)
		{
			if (StopTime == false)
			{
				// The pitch drops 0.005 per second, so over the full 185 seconds it falls from 1
				// to about 0.075.
				audioDevice.pitch = audioDevice.pitch - 0.005f * Time.deltaTime;
			}
			yield return null;
		}
		audioDevice.pitch = 1f;
		yield break;
	}
}
