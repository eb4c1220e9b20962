// Stand-in for the Unity engine: holds only what the scripts and a host need.
// Audio: clips have a length, and playback advances with unscaled frame time times pitch.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public int samples { get; private set; }
		public int frequency { get; private set; }
		public float length => frequency > 0 ? (float)samples / frequency : 0f;

		/// <summary>
		/// In this stub the channels and stream arguments are ignored and no sample data is kept,
		/// whereas a clip Unity creates reports its channel count through channels.
		/// </summary>
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
			new AudioClip { name = name, samples = lengthSamples, frequency = frequency };
	}

	public static class AudioListener
	{
		public static bool pause { get; set; }
	}

	public class AudioSource : Behaviour
	{
		[NonSerialized] bool playing, paused;
		[NonSerialized] float position;
		[NonSerialized] List<float> oneShots = new List<float>();

		// Host: every clip this source started, in order.
		[NonSerialized] public List<AudioClip> playedClips = new List<AudioClip>();

		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float pitch { get; set; } = 1f;
		public bool isPlaying => !paused && (playing || oneShots.Count > 0);

		public void Play()
		{
			paused = false;
			position = 0f;
			playing = clip;
			if (playing)
				playedClips.Add(clip);
		}

		public void PlayOneShot(AudioClip clip)
		{
			if (!clip)
				return;
			oneShots.Add(clip.length);
			playedClips.Add(clip);
		}

		public void Stop()
		{
			playing = paused = false;
			oneShots.Clear();
		}

		public void Pause() => paused = true;
		public void UnPause() => paused = false;

		internal void Advance(float dt)
		{
			if (paused || AudioListener.pause)
				return;
			dt *= pitch;
			if (playing && (position += dt) >= clip.length)
			{
				if (loop && clip.length > 0f)
					position %= clip.length;
				else if (!loop)
					playing = false;
			}
			for (int i = oneShots.Count - 1; i >= 0; i--)
				if ((oneShots[i] -= dt) <= 0f)
					oneShots.RemoveAt(i);
		}
	}
}
