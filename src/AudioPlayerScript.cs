/*
 * Plays the attached AudioSource once at start and calls baldi's ActivateAntiHearing for 30
 * seconds if baldi is active. It pauses the sound whenever the time scale is 0 and destroys its
 * GameObject after 30 seconds.
 */
using UnityEngine;

public class AudioPlayerScript : MonoBehaviour
{
    private AudioSource audioDevice;
    public float lifeSpan;

	public BaldiScript baldi;

    // Start is called before the first frame update
    void Start()
    {
        audioDevice = GetComponent<AudioSource>();
        lifeSpan = 30f;
		Play();
    }

    // Update is called once per frame
    void Update()
    {
        if (audioDevice.isPlaying && Time.timeScale == 0)
        {
            audioDevice.Pause();
        } else if (Time.timeScale > 0 && baldi.antiHearingTime > 0)
        {
            audioDevice.UnPause();
        }

        if (lifeSpan >= 0f)
        {
            lifeSpan -= Time.deltaTime;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

	public void Play()
	{
		audioDevice.Play();
		if (baldi.isActiveAndEnabled)
		{
			baldi.ActivateAntiHearing(30f);
		}
	}
}
