using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays queued clips one after another on the AudioSource of the same object.
/// </summary>
public class AudioQueueScript : MonoBehaviour
{
	private AudioSource audioDevice;
	private List<AudioClip> audioQueue = new List<AudioClip>();

	void Start()
	{
		audioDevice = GetComponent<AudioSource>();
	}

	void Update()
	{
		// The next clip only starts once the source has gone quiet, so clips never overlap.
		if (!audioDevice.isPlaying && audioQueue.Count > 0)
		{
			audioDevice.PlayOneShot(audioQueue[0]);
			audioQueue.RemoveAt(0);
		}
	}

	public void QueueAudio(AudioClip sound)
	{
		audioQueue.Add(sound);
	}

	public void ClearAudioQueue()
	{
		audioQueue.Clear();
	}
}
