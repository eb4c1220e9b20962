/*
 * Closes and reopens a lockdown door after the shared countdown reports FinishedCounting, as a
 * timed state machine stepped in Update. Closing, Closed and Opening mark the phases: a random
 * close delay, a 10 s downward move with a looping sound, a random wait while shut, then a 10 s
 * upward move. After that, Reset rolls new delays and the cycle repeats for as long as
 * FinishedCounting stays true.
 */
using UnityEngine;

public class LockdownDoorScript : MonoBehaviour
{
    public float DoorCloseTimer;
    public float DoorOpenTimer;
    public float DoorClosingDelay;
    public float DoorOpeningDelay;
    public bool Closed;
    public bool Closing;
    public bool Opening;

    public Animator door;
    public CountdownScript countdown;

    public AudioSource audioDevice;
    public AudioClip aud_Closing;
    public AudioClip aud_Closed;

    void Start()
    {
        audioDevice = GetComponent<AudioSource>();

        DoorCloseTimer = UnityEngine.Random.Range(0f, 10f);
        DoorOpenTimer = UnityEngine.Random.Range(10f, 30f);
        Closed = false;
        Closing = false;
        Opening = false;
    }
    void Update()
    {
        // The close delay also waits for this AudioSource to fall silent. After a cycle, it
        // therefore does not start counting until the aud_Closed clip has finished.
        if(DoorCloseTimer > 0f && countdown.FinishedCounting && !audioDevice.isPlaying)
        {
            DoorCloseTimer -= 1f * Time.deltaTime;
        }
        // Closing stays true until Reset, which stops the "down" trigger from firing again while
        // the door moves or stays shut.
        if(DoorCloseTimer <= 0f && countdown.FinishedCounting && !Closing && !Opening)
        {
            door.SetTrigger("down");
            Closing = true;

            DoorClosingDelay = 10f;

            audioDevice.clip = aud_Closing;
            audioDevice.loop = true;
            audioDevice.Play();
        }
        if(DoorClosingDelay > 0f && Closing)
        {
            DoorClosingDelay -= 1f * Time.deltaTime;
        }
        // The Closing guard is needed because DoorClosingDelay is zero before the first close,
        // which would otherwise mark the door as shut at once.
        if(DoorClosingDelay <= 0f && Closing && !Closed)
        {
            Closed = true;

            audioDevice.clip = aud_Closed;
            audioDevice.loop = false;
            audioDevice.Play();
        }


        if(DoorOpenTimer > 0f && Closed)
        {
            DoorOpenTimer -= 1f * Time.deltaTime;
        }
        // Example cycle: a close delay of 4 s and an open wait of 15 s shut the door 14 s after
        // the countdown ends and have it fully up 25 s after that.
        if(DoorOpenTimer <= 0f && Closed && !Opening)
        {
            door.SetTrigger("up");
            Opening = true;

            DoorOpeningDelay = 10f;

            audioDevice.clip = aud_Closing;
            audioDevice.loop = true;
            audioDevice.Play();
        }
        if(DoorOpeningDelay > 0f && Opening)
        {
            DoorOpeningDelay -= 1f * Time.deltaTime;
        }
        if(DoorOpeningDelay <= 0f && Opening)
        {
            Opening = false;

            audioDevice.clip = aud_Closed;
            audioDevice.loop = false;
            audioDevice.Play();

            Reset();
        }
    }
    /// <summary>
    /// Later cycles use a shorter close delay of 0–7 s and a longer shut time of 20–50 s than the
    /// first cycle set up in Start.
    /// </summary>
    public void Reset()
    {
        DoorCloseTimer = UnityEngine.Random.Range(0f, 7f);
        DoorOpenTimer = UnityEngine.Random.Range(20f, 50f);
        Closed = false;
        Closing = false;
        Opening = false;
    }
}
