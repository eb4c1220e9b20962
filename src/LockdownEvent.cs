/*
 * Runs the lockdown event on the same timed phases as the other random events: an 80–140 s wait, a
 * bell, a 3 s lead-in, a 60–120 s active span, and a 5 s event box at its start. Its wait runs
 * down only while no linked event is active, and its end rerolls every linked wait. On start it
 * launches the countdown's StartCountdown coroutine. LockdownDoorScript instances watch that same
 * countdown's FinishedCounting to move their doors.
 */
using UnityEngine;

public class LockdownEvent : MonoBehaviour
{
    public float waitTime;
    /// <summary>
    /// Public flag that every linked event reads to hold its own wait. It is true from the bell
    /// until Reset.
    /// </summary>
    public bool LockdownEventActive;

    public float ActiveTime;
    public float EventStarting;
    public float EventBoxDelay;

    public bool started;

    public GameObject EventBox;

    public AudioSource audioDevice;
    public AudioClip EventBell;

    public CountdownScript countdown;

    public FogEvent FogEvent;
    public MelanieDayOffEvent MelanieDayOffEvent;
    public PowerOutageEvent PowerOutageEvent;
    public MovingDoorBroke MovingDoorBrokeEvent;
    public LoskySilentRulerEvent LoskySilentRulerEvent;
    public BonusTimeEvent BonusTimeEvent;
    public LaserDoorEvent LaserDoorEvent;
    public FloodEvent FloodEvent;
    public VendingMachineChangeEvent VendingMachineChangeEvent;
    public PartyEvent PartyEvent;
    public CallingMariiEvent CallingMariiEvent;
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
        // Any single linked event being active is enough to stop this wait. It then carries on
        // from where it stopped instead of restarting.
        if (waitTime > 0 && !LockdownEventActive && !MelanieDayOffEvent.MelanieDayOffEventActive && !FogEvent.FogEventActive && !MovingDoorBrokeEvent.MovingDoorBrokeEventActive && !LoskySilentRulerEvent.LoskySilentRulerEventActive && !PowerOutageEvent.PowerOutageEventActive && !BonusTimeEvent.BonusTimeEventActive && !LaserDoorEvent.LaserDoorEventActive && !FloodEvent.FloodEventActive && !VendingMachineChangeEvent.vendingMachineChangeEventActive && !PartyEvent.PartyEventActive && !CallingMariiEvent.CallingMariiEventActive && !HideAndSeekEvent.HideAndSeekEventActive && !OutOfOrderEvent.OutOfOrderEventActive)
        {
            waitTime -= 1f * Time.deltaTime;
        }

        // The bell is the only sound this script plays. Unlike the laser-door event, nothing is
        // played when the lockdown starts or ends.
        if (waitTime <= 0 && !LockdownEventActive)
        {
            LockdownEventActive = true;
            audioDevice.PlayOneShot(EventBell);
        }

        // EventStarting runs from 3 to 0 between the bell and EventStart, about 180 frames at 60
        // fps.
        if (LockdownEventActive && EventStarting > 0)
        {
            EventStarting -= 1f * Time.deltaTime;
        }

        // started guards EventStart, so the countdown coroutine is launched once per activation
        // rather than once per frame.
        if (LockdownEventActive && EventStarting <= 0f && !started)
        {
            started = true;
            EventStart();
        }

        // The event box stays visible for the first 5 s of the active span and is then set hidden
        // every frame until Reset.
        if (LockdownEventActive && EventStarting <= 0f && EventBoxDelay > 0f)
        {
            EventBox.SetActive(true);
            EventBoxDelay -= 1f * Time.deltaTime;
        }

        if (LockdownEventActive && EventStarting <= 0f && EventBoxDelay <= 0f)
        {
            EventBox.SetActive(false);
        }

        if (LockdownEventActive && EventStarting <= 0f && ActiveTime > 0f)
        {
            ActiveTime -= 1f * Time.deltaTime;
        }

        // Clearing started before EventEnd keeps this branch from firing twice; Reset then drops
        // the Active flag and ends every phase.
        if (LockdownEventActive && EventStarting <= 0f && ActiveTime <= 0f && started)
        {
            started = false;
            EventEnd();
        }
    }
    void LateUpdate()
    {
        // Time.deltaTime is zero while timeScale is zero, so the timers stop on their own during a
        // pause. This pauses the bell as well and resumes it when time runs again.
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
        Debug.Log("Lockdown event begins.");
        // The coroutine is started on the countdown component, so it runs under that component's
        // lifetime rather than this one's.
        countdown.StartCoroutine(countdown.StartCountdown());
    }
    void EventEnd()
    {
        Debug.Log("Lockdown event ends.");

        Reset();
    }

    /// <summary>
    /// Restores the lead-in, box delay and active span, and gives every linked event a new 80–140 s
    /// wait, so no wait that was close to zero fires right after the lockdown.
    /// </summary>
    private void Reset()
    {
        waitTime = UnityEngine.Random.Range(80f, 140f);

        ActiveTime = UnityEngine.Random.Range(60f, 120f);
        EventStarting = 3f;
        EventBoxDelay = 5f;
        FogEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        MelanieDayOffEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        MovingDoorBrokeEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        LoskySilentRulerEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        PowerOutageEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        BonusTimeEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        LaserDoorEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        FloodEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        VendingMachineChangeEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        PartyEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        CallingMariiEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        HideAndSeekEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        OutOfOrderEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        LockdownEventActive = false;
    }
}
