/*
 * Drives a talking guide character: it plays a welcome clip on start, sets the animator's Talk
 * flag while audio plays, and triggers a blink after each five seconds of silence. Once Leaving is
 * called, it plays a goodbye clip and loads the main menu when that audio stops.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PaulorSpeechScript : MonoBehaviour
{
	public bool leaving;
    public float blinkTimer;

	public Animator Paulor;

	private AudioSource audioDevice;
	public AudioClip aud_welcome;
	public AudioClip[] aud_bye = new AudioClip[3];

    void Start ()
    {
        audioDevice = GetComponent<AudioSource>();
        audioDevice.PlayOneShot(aud_welcome);
        leaving = false;
        blinkTimer = 5f;
        
    }

	void Update()
    {
		if(leaving == false)
        {
            if (!audioDevice.isPlaying)
            {
				Paulor.SetBool("Talk", false);

                if(blinkTimer > 0f & !leaving)
                {
                    blinkTimer -= 1f * Time.deltaTime;
                }

                if(blinkTimer <= 0f & !leaving)
                {
                    Paulor.SetTrigger("Blink");
                    blinkTimer = 5f;
                }
            }

            else
            {
				Paulor.SetBool("Talk", true);
            }
		}

        else
        {
			if(!audioDevice.isPlaying)
            {
				Paulor.SetBool("Talk", false);
				// Reached only after Leaving has set leaving, so the menu loads once the goodbye
				// clip has finished.
				SceneManager.LoadScene("Main menu");
            }

            else
            {
				Paulor.SetBool("Talk", true);
            }
		}
	}
	
	public void Leaving()
	{
        audioDevice.Stop();
		// Rounding a roll in 0..2 gives index 0, 1 or 2, which fits the three goodbye clips; for
		// example 1.6 becomes 2.
		int randombye = Mathf.RoundToInt(Random.Range(0f, 2f));
		audioDevice.PlayOneShot(aud_bye[randombye]);
		Paulor.SetTrigger("Idle");
		leaving = true;
	}
}
