/*
 * Schedules the laser-door event as a chain of countdowns run each frame: a random wait, a bell, a
 * 3 s lead-in, and then an active span. The LaserOn clip marks both the start and the end of the
 * active span. The wait runs down only while neither this event nor any linked event is active, so
 * the public Active flags keep events from overlapping. When the event ends, Reset gives this
 * event and every linked event a fresh 80–140 s wait. Other components, such as the barrier
 * script, read started to know when the lasers are live.
 */
using UnityEngine;

public class LaserDoorEvent : MonoBehaviour
{
    /// <summary>
    /// Seconds left before the event fires. It is drawn from 80–140 s and held still while any
    /// event is active.
    /// </summary>
    public float waitTime;
    public bool LaserDoorEventActive;

    public float ActiveTime;
    public float EventStarting;
    public float EventBoxDelay;

    /// <summary>
    /// True only between EventStart and EventEnd, not during the 3 s lead-in after the bell.
    /// </summary>
    public bool started;

    public GameObject EventBox;

    public AudioSource audioDevice;
    public AudioClip EventBell;
    public AudioClip LaserOn;

    public FogEvent FogEvent;
    public MelanieDayOffEvent MelanieDayOffEvent;
    public MovingDoorBroke MovingDoorBroke;
    public PowerOutageEvent PowerOutageEvent;
    public LoskySilentRulerEvent LoskySilentRulerEvent;
    public BonusTimeEvent BonusTimeEvent;
    public FloodEvent FloodEvent;
    public VendingMachineChangeEvent VendingMachineChangeEvent;
    public PartyEvent PartyEvent;
    public CallingMariiEvent CallingMariiEvent;
    public LockdownEvent LockdownEvent;
    public HideAndSeekEvent HideAndSeekEvent;
    public OutOfOrderEvent OutOfOrderEvent;

    void Start()
    {
        audioDevice = GetComponent<AudioSource>();

        waitTime = UnityEngine.Random.Range(80f, 140f);

        ActiveTime = UnityEngine.Random.Range(60f, 120f);
        EventStarting = 3f;
        EventBoxDelay = 5f;
    }
    void Update()
    {
        // Because the wait only drops while every flag is clear, it freezes during another event.
        // For example, a wait with 30 s left resumes from 30 s once that event ends, rather than
        // restarting.
        if (waitTime > 0 && !LaserDoorEventActive && !MelanieDayOffEvent.MelanieDayOffEventActive && !FogEvent.FogEventActive && !MovingDoorBroke.MovingDoorBrokeEventActive && !LoskySilentRulerEvent.LoskySilentRulerEventActive && !PowerOutageEvent.PowerOutageEventActive && !BonusTimeEvent.BonusTimeEventActive && !FloodEvent.FloodEventActive && !VendingMachineChangeEvent.vendingMachineChangeEventActive && !PartyEvent.PartyEventActive && !CallingMariiEvent.CallingMariiEventActive && !LockdownEvent.LockdownEventActive && !HideAndSeekEvent.HideAndSeekEventActive && !OutOfOrderEvent.OutOfOrderEventActive)
        {
            waitTime -= 1f * Time.deltaTime;
        }

        // Once activated, waitTime stays at or below zero. The Active flag is what stops the bell
        // from ringing again on later frames.
        if (waitTime <= 0 && !LaserDoorEventActive)
        {
            LaserDoorEventActive = true;
            audioDevice.PlayOneShot(EventBell);
        }

        if (LaserDoorEventActive && EventStarting > 0)
        {
            EventStarting -= 1f * Time.deltaTime;
        }

        // started flips once per activation, so EventStart runs a single time even though this
        // check repeats every frame.
        if (LaserDoorEventActive && EventStarting <= 0f && !started)
        {
            started = true;
            EventStart();
        }

        // The event box is shown for the first 5 s after the lead-in, then set hidden every frame
        // until Reset restores the delay.
        if (LaserDoorEventActive && EventStarting <= 0f && EventBoxDelay > 0f)
        {
            EventBox.SetActive(true);
            EventBoxDelay -= 1f * Time.deltaTime;
        }

        if (LaserDoorEventActive && EventStarting <= 0f && EventBoxDelay <= 0f)
        {
            EventBox.SetActive(false);
        }

        if (LaserDoorEventActive && EventStarting <= 0f && ActiveTime > 0f)
        {
            ActiveTime -= 1f * Time.deltaTime;
        }

        // started is cleared before EventEnd so this block cannot run again on the next frame.
        // Reset then clears the Active flag, which halts every phase above.
        if (LaserDoorEventActive && EventStarting <= 0f && ActiveTime <= 0f && started)
        {
            started = false;
            EventEnd();
        }
    }
    void LateUpdate()
    {
        // Time.deltaTime is zero while timeScale is zero, so the timers already freeze during a
        // pause. This pauses the audio to match and resumes it once time runs again.
        if (audioDevice.isPlaying && Time.timeScale == 0)
        {
            audioDevice.Pause();
        }
        else if (Time.timeScale > 0)
        {
            audioDevice.UnPause();
        }
    }

    void EventStart()
    {
        audioDevice.PlayOneShot(LaserOn);
        Debug.Log("LaserDoor event begins.");
    }
    void EventEnd()
    {
        audioDevice.PlayOneShot(LaserOn);
        Debug.Log("LaserDoor event ends.");

        Reset();
    }

    /// <summary>
    /// Restores the lead-in, box delay and active span so the next activation runs the same phases
    /// again. It also rerolls every linked event's wait, so a wait that was nearly done does not
    /// fire right after this event ends.
    /// </summary>
    private void Reset()
    {
        waitTime = UnityEngine.Random.Range(80f, 140f);

        ActiveTime = UnityEngine.Random.Range(60f, 120f);
        EventStarting = 3f;
        EventBoxDelay = 5f;
        FogEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        MelanieDayOffEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        MovingDoorBroke.waitTime = UnityEngine.Random.Range(80f, 140f);
        PowerOutageEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        LoskySilentRulerEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        BonusTimeEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        FloodEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        VendingMachineChangeEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        PartyEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        CallingMariiEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        LockdownEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        HideAndSeekEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        OutOfOrderEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        LaserDoorEventActive = false;
    }
}
