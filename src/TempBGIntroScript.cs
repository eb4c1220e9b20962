/*
 * Runs a timed elevator intro: after 2 seconds it plays the door-open clip and fires the "Intro"
 * trigger, and 2 seconds later it loads the "School" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TempBGIntroScript : MonoBehaviour
{
    public Animator TempBG;

    public AudioSource audioDevice;
    public AudioClip aud_ElvOpen;

    public float waitTime;
    public float EnterTime;
    public bool Played;

    void Start()
    {
        audioDevice = GetComponent<AudioSource>();

        waitTime = 2f;
        EnterTime = 2f;
        Played = false;
    }

    void Update()
    {
        if(waitTime > 0 && Played == false)
        {
            waitTime -= 1f * Time.deltaTime;
        }
        if(waitTime <= 0 && Played == false)
        {
            audioDevice.PlayOneShot(aud_ElvOpen);
            TempBG.SetTrigger("Intro");

            Played = true;
        }

        // EnterTime only counts down once Played is set, so the two waits run one after the other
        // rather than together.
        if(EnterTime > 0 && Played == true)
        {
            EnterTime -= 1f * Time.deltaTime;
        }
        if(EnterTime <= 0 && Played == true)
        {
            SceneManager.LoadScene("School");
        }
    }
}
