/*
 * StartCountdown is a coroutine that plays ten numbered clips, one each second, with the first
 * clip after one second. Separately, Update sets FinishedCounting once the lockdown has run for 10
 * seconds and the audio is silent, and it resets both when the lockdown ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CountdownScript : MonoBehaviour
{
	public bool FinishedCounting;
	public float waitTimer;

    public LockdownEvent LockdownEvent;
	public AudioClip[] aud_Count = new AudioClip[10];
	private AudioSource audioDevice;

    // Start is called before the first frame update
    void Start()
    {
		audioDevice = GetComponent<AudioSource>();
		FinishedCounting = false;
		waitTimer = 10f;
	}

    // Update is called once per frame
    void Update()
    {
		if(waitTimer > 0 & LockdownEvent.started)
		{
			waitTimer -= 1 * Time.deltaTime;
		}
		// The check on audio being silent delays the flag until the last clip has finished
		// playing.
		if (LockdownEvent.started & waitTimer <= 0 & !audioDevice.isPlaying)
		{
		    FinishedCounting = true;
		}
		else if(!LockdownEvent.started)
		{
			FinishedCounting = false;
			waitTimer = 10f;
		}
	}
    public IEnumerator StartCountdown ()
	{
		int MaxNumber = 10;
		int Number = 0;
		float CountdownTime = 1f;

		// Clips are indexed 0–9 in order. aud_Count needs all ten entries.
		while(Number < MaxNumber)
		{
			CountdownTime -= Time.deltaTime;

			if(CountdownTime < 0)
			{
				audioDevice.PlayOneShot(aud_Count[Number]);
				Number++;
				CountdownTime = 1f;
			}
			yield return null;
		}
	}
}
