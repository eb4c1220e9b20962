/*
 * Runs one random school event as a chain of per-frame timers. Update counts waitTime down,
 * pausing while any referenced event is active. At zero it raises OutOfOrderEventActive and rings
 * the bell, then after a 3-second lead-in it calls EventStart once, shows EventBox for 5 seconds
 * and counts ActiveTime down. When ActiveTime expires, EventEnd calls Reset, which rerolls the
 * timers and clears the flag that the other event scripts poll.
 */
using UnityEngine;

public class OutOfOrderEvent : MonoBehaviour
{
    /// <summary>
    /// Seconds of eligible time before the event fires, rolled between 80 and 140; it decreases
    /// only while no listed event is active.
    /// </summary>
    public float waitTime;
    public bool OutOfOrderEventActive;
    public float ActiveTime;
    /// <summary>
    /// Lead-in after the bell; EventStart and the ActiveTime countdown both wait for it to reach
    /// zero.
    /// </summary>
    public float EventStarting;
    public float EventBoxDelay;
    /// <summary>
    /// Makes EventStart and EventEnd each run once per occurrence; it is true from EventStart until
    /// EventEnd.
    /// </summary>
    public bool started;
    public GameObject EventBox;
    public AudioSource audioDevice;
    public AudioClip EventBell;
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
    public LockdownEvent LockdownEvent;
    public HideAndSeekEvent HideAndSeekEvent;

    // Use this for initialization
    void Start()
    {
        audioDevice = GetComponent<AudioSource>();
        waitTime = Random.Range(80f, 140f);
        ActiveTime = Random.Range(60f, 120f);
        EventStarting = 3f;
        EventBoxDelay = 5f;
    }
    
    // Update is called once per frame
    void Update()
    {    
        //Event start
        if (waitTime > 0 & !OutOfOrderEventActive & !MelanieDayOffEvent.MelanieDayOffEventActive & !FogEvent.FogEventActive & !MovingDoorBrokeEvent.MovingDoorBrokeEventActive & !LoskySilentRulerEvent.LoskySilentRulerEventActive & !PowerOutageEvent.PowerOutageEventActive & !BonusTimeEvent.BonusTimeEventActive & !LaserDoorEvent.LaserDoorEventActive & !FloodEvent.FloodEventActive & !VendingMachineChangeEvent.vendingMachineChangeEventActive & !PartyEvent.PartyEventActive & !CallingMariiEvent.CallingMariiEventActive & !LockdownEvent.LockdownEventActive & !HideAndSeekEvent.HideAndSeekEventActive)
        {
            // The condition uses non-short-circuit &, so every event reference is read each frame
            // and all of them must be assigned. Another event going active pauses this countdown
            // rather than restarting it.
            waitTime -= Time.deltaTime;
        }

        if (waitTime <= 0 & !OutOfOrderEventActive)
        {
            OutOfOrderEventActive = true;
            audioDevice.PlayOneShot(EventBell);
        }

        //Event during
        if (OutOfOrderEventActive & EventStarting > 0)
        {
            EventStarting -= Time.deltaTime;
        }
        
        if (OutOfOrderEventActive & EventStarting <= 0 & !started)
        {
            started = true;
            EventStart();
        }

        if (OutOfOrderEventActive & EventStarting <= 0 & EventBoxDelay > 0)
        {
            EventBox.SetActive(true);
            EventBoxDelay -= Time.deltaTime;
        }

        if (OutOfOrderEventActive & EventStarting <= 0 & EventBoxDelay <= 0)
        {
            EventBox.SetActive(false);
        }
        
        //Event ends
        if (OutOfOrderEventActive & EventStarting <= 0 & ActiveTime > 0)
        {
            // ActiveTime starts counting on the same frame the box appears, so the box's 5 seconds
            // fall inside the active period. Example: waitTime 100 and ActiveTime 90 give the bell
            // after 100 eligible seconds, EventStart at 103, the box hidden at 108 and the end at
            // 193.
            ActiveTime -= Time.deltaTime;
        }
        
        if (OutOfOrderEventActive & EventStarting <= 0 & ActiveTime <= 0 & started)
        {
            started = false;
            EventEnd();
        }
    }

    private void EventStart()
    {
        //Debug.Log is used for debug what is going on
        Debug.Log("OutOfOrder event begins.");
    }

    private void EventEnd()
    {
        Debug.Log("OutOfOrder event ends.");
        Reset();
    }

    private void Reset()
    {
        // Rerolls this event's timers and every referenced event's wait, so no listed event fires
        // again until at least 80 eligible seconds have passed.
        waitTime = Random.Range(80f, 140f);
        ActiveTime = Random.Range(60f, 120f);
        EventStarting = 3f;
        EventBoxDelay = 5f;
        FogEvent.waitTime = Random.Range(80f, 140f);
        MelanieDayOffEvent.waitTime = Random.Range(80f, 140f);
        MovingDoorBrokeEvent.waitTime = Random.Range(80f, 140f);
        LoskySilentRulerEvent.waitTime = Random.Range(80f, 140f);
        PowerOutageEvent.waitTime = Random.Range(80f, 140f);
        BonusTimeEvent.waitTime = Random.Range(80f, 140f);
        LaserDoorEvent.waitTime = Random.Range(80f, 140f);
        FloodEvent.waitTime = Random.Range(80f, 140f);
        VendingMachineChangeEvent.waitTime = Random.Range(80f, 140f);
        PartyEvent.waitTime = Random.Range(80f, 140f);
        CallingMariiEvent.waitTime = Random.Range(80f, 140f);
        LockdownEvent.waitTime = Random.Range(80f, 140f);
        HideAndSeekEvent.waitTime = Random.Range(80f, 140f);
        OutOfOrderEventActive = false;
    }
}
