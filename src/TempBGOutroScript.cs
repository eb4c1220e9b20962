/*
 * Plays a three-stage outro on fixed timers. At 0.833 seconds it plays the elevator-close clip and
 * fires "OutroElvClose", 0.35 seconds later it fires "FadeIn", and 0.917 seconds after that the
 * Options object appears. Each stage waits on the flag set by the one before and sets its own
 * flag, so every stage fires once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TempBGOutroScript : MonoBehaviour
{
    public Animator TempBG;
    public Animator Fade;
    public GameObject Options;

    public AudioSource audioDevice;
    public AudioClip aud_ElvClose;

    public float waitTime;
    public float FadeTime;
    public float OptionShownTimer;
    public bool Played;
    public bool Faded;
    public bool OptionShowned;

    void Start()
    {
        // Resets the time scale, because Update's timers advance with Time.deltaTime and would
        // stand still if time were left stopped.
        Time.timeScale = 1;

        audioDevice = GetComponent<AudioSource>();

        waitTime = 0.833f;
        FadeTime = 0.35f;
        OptionShownTimer = 0.917f;
        Played = false;
        Faded = false;
        OptionShowned = false;
    }

    void Update()
    {
        if(waitTime > 0 && Played == false)
        {
            waitTime -= 1f * Time.deltaTime;
        }
        if(waitTime <= 0 && Played == false)
        {
            audioDevice.PlayOneShot(aud_ElvClose);
            TempBG.SetTrigger("OutroElvClose");

            Played = true;
        }
        if(FadeTime > 0 && Played == true && Faded == false)
        {
            FadeTime -= 1f * Time.deltaTime;
        }
        if(FadeTime <= 0 && Played == true && Faded == false)
        {
            Fade.SetTrigger("FadeIn");
            Faded = true;
        }

        if(OptionShownTimer > 0 && Played == true && Faded == true && OptionShowned == false)
        {
            OptionShownTimer -= 1f * Time.deltaTime;
        }
        if(OptionShownTimer <= 0 && Played == true && Faded == true && OptionShowned == false)
        {
            Options.SetActive(true);
            OptionShowned = true;
        }
    }
}
