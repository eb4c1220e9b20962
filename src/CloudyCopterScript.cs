/*
 * Cycles the copter between hidden and active. It first waits 50–90 seconds, then moves the
 * spawnpoint, appears 5 units above wanderTarget, and loops the blowing sound for 60–80 seconds.
 * At the end it drops 20 units, plays the closing clip, and rerolls 60–120 seconds of waiting and
 * 40–80 seconds of activity.
 */
using UnityEngine;

public class CloudyCopterScript : MonoBehaviour
{
	public Transform wanderTarget;
	public CloudyCopterSpawnpointScript spawnpoint;
	public float waitTime;
	public float activeTime;
	public bool active;

	private AudioSource audioDevice;
	public AudioClip aud_Blowing;
	public AudioClip aud_Pah;

	void Start()
	{
		audioDevice = GetComponent<AudioSource>();
		waitTime = UnityEngine.Random.Range(50f, 90f);
		activeTime = UnityEngine.Random.Range(60f, 80f);
	}

	void Update()
	{
		if (waitTime > 0 & !active)
		{
			waitTime -= 1 * Time.deltaTime;
		}
		if (waitTime <= 0 & !active)
		{
			active = true;
			audioDevice.clip = aud_Blowing;
			audioDevice.loop = true;
			audioDevice.Play();
			// Activate runs while the loop is already playing, and it moves the spawnpoint before
			// the copter reads wanderTarget.
			Activate();
		}

		if(active)
		{
			if (activeTime > 0 & active)
			{
				activeTime -= 1 * Time.deltaTime;
			}
			if (activeTime <= 0 & active)
			{
				Reset();
				audioDevice.clip = aud_Pah;
				audioDevice.loop = false;
				audioDevice.Play();
			}
		}
	}

	void Activate()
	{
		spawnpoint.Spawned();
		transform.position = wanderTarget.position + new Vector3(0f, 5f, 0f);
		active = true;
	}

	void Reset()
	{
		// The copter is hidden by moving it down rather than disabling it, so each activation must
		// place it again.
		transform.position = transform.position - new Vector3(0, 20, 0);
		waitTime = UnityEngine.Random.Range(60f, 120f);
		activeTime = UnityEngine.Random.Range(40f, 80f);
		active = false;
	}
}
