/*
 * Schedules the silent-ruler event with the shared timing scheme: a wait of 80–140 s that only
 * runs while no linked event is active, then a bell, a 3 s lead-in, and an active span of 60–120
 * s. While active, LoskySilentRulerEventActive and started are the public state other objects can
 * read. EventStart and EventEnd only log; the event's visible effect is the 5 s event box shown
 * after the lead-in. On ending, Reset rerolls this event's timers and every linked event's wait.
 */
using UnityEngine;

public class LoskySilentRulerEvent : MonoBehaviour
{
    public float waitTime;
    /// <summary>
    /// Read by each linked event to hold its wait. It is set when the bell rings and cleared at the
    /// end of Reset.
    /// </summary>
    public bool LoskySilentRulerEventActive;

    public float ActiveTime;
    public float EventStarting;
    public float EventBoxDelay;

    public bool started;

    public GameObject EventBox;

    public AudioSource audioDevice;
    public AudioClip EventBell;

    public FogEvent FogEvent;
    public MelanieDayOffEvent MelanieDayOffEvent;
    public PowerOutageEvent PowerOutageEvent;
    public MovingDoorBroke MovingDoorBrokeEvent;
    public BonusTimeEvent BonusTimeEvent;
    public LaserDoorEvent LaserDoorEvent;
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
        // The wait is frozen, not reset, while another event runs. For instance, 12 s left before
        // a flood event stays 12 s until the flood ends.
        if (waitTime > 0 && !LoskySilentRulerEventActive && !MelanieDayOffEvent.MelanieDayOffEventActive && !FogEvent.FogEventActive && !MovingDoorBrokeEvent.MovingDoorBrokeEventActive && !PowerOutageEvent.PowerOutageEventActive && !BonusTimeEvent.BonusTimeEventActive && !LaserDoorEvent.LaserDoorEventActive && !FloodEvent.FloodEventActive && !VendingMachineChangeEvent.vendingMachineChangeEventActive && !PartyEvent.PartyEventActive && !CallingMariiEvent.CallingMariiEventActive && !LockdownEvent.LockdownEventActive && !HideAndSeekEvent.HideAndSeekEventActive && !OutOfOrderEvent.OutOfOrderEventActive)
        {
            waitTime -= 1f * Time.deltaTime;
        }

        // waitTime stays at or below zero after activation, so the Active flag is what limits the
        // bell to one ring.
        if (waitTime <= 0 && !LoskySilentRulerEventActive)
        {
            LoskySilentRulerEventActive = true;
            audioDevice.PlayOneShot(EventBell);
        }

        // The lead-in holds the start for 3 s after the bell; started stays false throughout it.
        if (LoskySilentRulerEventActive && EventStarting > 0)
        {
            EventStarting -= 1f * Time.deltaTime;
        }

        // started ensures EventStart runs once for each activation even though this branch is
        // tested every frame.
        if (LoskySilentRulerEventActive && EventStarting <= 0f && !started)
        {
            started = true;
            EventStart();
        }

        // Shows the event box for 5 s of scaled time after the lead-in, then keeps setting it
        // hidden each frame until Reset.
        if (LoskySilentRulerEventActive && EventStarting <= 0f && EventBoxDelay > 0f)
        {
            EventBox.SetActive(true);
            EventBoxDelay -= 1f * Time.deltaTime;
        }

        if (LoskySilentRulerEventActive && EventStarting <= 0f && EventBoxDelay <= 0f)
        {
            EventBox.SetActive(false);
        }

        if (LoskySilentRulerEventActive && EventStarting <= 0f && ActiveTime > 0f)
        {
            ActiveTime -= 1f * Time.deltaTime;
        }

        // started is cleared before EventEnd so the end runs once; Reset then clears the Active
        // flag, which stops all branches above.
        if (LoskySilentRulerEventActive && EventStarting <= 0f && ActiveTime <= 0f && started)
        {
            started = false;
            EventEnd();
        }
    }
    void LateUpdate()
    {
        // Because Time.deltaTime is zero when timeScale is zero, the countdowns already pause;
        // this keeps the bell in step by pausing and resuming the AudioSource.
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
        Debug.Log("LoskySilentRuler event begins.");
    }
    void EventEnd()
    {
        Debug.Log("LoskySilentRuler event ends.");

        Reset();
    }

    /// <summary>
    /// Gives the next activation a fresh lead-in, box delay and active span. It also rerolls every
    /// linked event's wait so none fires straight after this one.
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
        PowerOutageEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        BonusTimeEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        LaserDoorEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        FloodEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        VendingMachineChangeEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        PartyEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        CallingMariiEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        LockdownEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        HideAndSeekEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        OutOfOrderEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        LoskySilentRulerEventActive = false;
    }
}
