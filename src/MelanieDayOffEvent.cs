/*
 * Runs a timed random event. After an 80–140 s wait it rings a bell, waits 3 s, then hides the
 * principal for 60–120 s while an announcement box shows for the first 5 s. Afterwards it restores
 * the principal and rerolls every listed event's wait. The wait only advances while no listed
 * event is active. The started flag makes EventStart and EventEnd fire once per run.
 * MovingDoorBroke checks MelanieDayOffEventActive the same way, so that event's wait pauses during
 * this one.
 */
using UnityEngine;

public class MelanieDayOffEvent : MonoBehaviour
{
    public float waitTime;
    public float ActiveTime;
    public float EventStarting;
    public float EventBoxDelay;
    public bool MelanieDayOffEventActive;
    public bool started;
    public GameObject EventBox;
    public AudioSource audioDevice;
    public AudioClip EventBell;
    public FogEvent FogEvent;
    public MovingDoorBroke MovingDoorBroke;
    public PowerOutageEvent PowerOutageEvent;
    public LoskySilentRulerEvent LoskySilentRulerEvent;
    public BonusTimeEvent BonusTimeEvent;
    public LaserDoorEvent LaserDoorEvent;
    public FloodEvent FloodEvent;
    public VendingMachineChangeEvent VendingMachineChangeEvent;
    public PartyEvent PartyEvent;
    public CallingMariiEvent CallingMariiEvent;
    public LockdownEvent LockdownEvent;
    public HideAndSeekEvent HideAndSeekEvent;
    public OutOfOrderEvent OutOfOrderEvent;
    public GameObject principal;
    public Transform principalLocation;

    // Start is called before the first frame update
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
        // The wait pauses while this or any listed event is active.
        if (waitTime > 0f & MelanieDayOffEventActive == false & FogEvent.FogEventActive == false & MovingDoorBroke.MovingDoorBrokeEventActive == false & PowerOutageEvent.PowerOutageEventActive == false & LoskySilentRulerEvent.LoskySilentRulerEventActive == false & BonusTimeEvent.BonusTimeEventActive == false & LaserDoorEvent.LaserDoorEventActive == false & FloodEvent.FloodEventActive == false & VendingMachineChangeEvent.vendingMachineChangeEventActive == false & PartyEvent.PartyEventActive == false & CallingMariiEvent.CallingMariiEventActive == false & LockdownEvent.LockdownEventActive == false & HideAndSeekEvent.HideAndSeekEventActive == false & OutOfOrderEvent.OutOfOrderEventActive == false)
        {
            waitTime -= Time.deltaTime;
        }
        // This latches once, so the bell plays a single time; the active flag blocks re-entry
        // until Reset clears it.
        if (waitTime <= 0f & MelanieDayOffEventActive == false)
        {
            MelanieDayOffEventActive = true;
            audioDevice.PlayOneShot(EventBell);
        }
        if (MelanieDayOffEventActive == true & EventStarting > 0)
        {
            EventStarting -= Time.deltaTime;
        }
        // The started guard makes EventStart run only on the first frame after the 3 s lead-in.
        if (MelanieDayOffEventActive == true & EventStarting <= 0f & started == false)
        {
            started = true;
            EventStart();
        }
        // The box is re-enabled every frame during the first 5 s after the lead-in, then hidden by
        // the next block for the rest of the run.
        if (MelanieDayOffEventActive == true & EventStarting <= 0f & EventBoxDelay > 0f)
        {
            EventBox.SetActive(true);
            EventBoxDelay -= Time.deltaTime;
        }
        if (MelanieDayOffEventActive == true & EventStarting <= 0f & EventBoxDelay <= 0f)
        {
            EventBox.SetActive(false);
        }
        if (MelanieDayOffEventActive == true & EventStarting <= 0f & ActiveTime > 0f)
        {
            ActiveTime -= Time.deltaTime;
        }
        // Requiring started keeps EventEnd from running twice. ActiveTime only counts after the
        // lead-in, so a roll of 75 ends the event 78 s after the bell.
        if (MelanieDayOffEventActive == true & EventStarting <= 0f & ActiveTime <= 0f & started == true)
        {
            started = false;
            EventEnd();
        }
    }

    void LateUpdate()
    {
        // The event audio pauses while Time.timeScale is zero and resumes once it is positive
        // again.
        if (audioDevice.isPlaying == true & Time.timeScale == 0) {
            audioDevice.Pause();
        } else {
            if (Time.timeScale > 0) {
                audioDevice.UnPause();
            }
        }
    }

    void EventStart()
    {
        principal.SetActive(false);
        // The principal is moved while it is inactive, so it reappears at this fixed point when
        // EventEnd re-enables it.
        principal.transform.position = new Vector3(190f, 0f, 255f);
        Debug.Log("MelanieDayOff event begins.");
    }
    void EventEnd()
    {
        principal.SetActive(true);
        Debug.Log("MelanieDayOff event ends.");
        Reset();
    }
    /// <summary>
    /// Restores this event's timers and gives every listed event a fresh 80–140 s wait, so nothing
    /// fires immediately after this run ends. Clearing the active flag last lets the countdowns
    /// resume from the next frame.
    /// </summary>
    void Reset()
    {
        waitTime = Random.Range(80f, 140f);
        ActiveTime = Random.Range(60f, 120f);
        EventStarting = 3f;
        EventBoxDelay = 5f;
        FogEvent.waitTime = Random.Range(80f, 140f);
        MovingDoorBroke.waitTime = Random.Range(80f, 140f);
        PowerOutageEvent.waitTime = Random.Range(80f, 140f);
        LoskySilentRulerEvent.waitTime = Random.Range(80f, 140f);
        BonusTimeEvent.waitTime = Random.Range(80f, 140f);
        LaserDoorEvent.waitTime = Random.Range(80f, 140f);
        FloodEvent.waitTime = Random.Range(80f, 140f);
        VendingMachineChangeEvent.waitTime = Random.Range(80f, 140f);
        PartyEvent.waitTime = Random.Range(80f, 140f);
        CallingMariiEvent.waitTime = Random.Range(80f, 140f);
        LockdownEvent.waitTime = Random.Range(80f, 140f);
        HideAndSeekEvent.waitTime = Random.Range(80f, 140f);
        OutOfOrderEvent.waitTime = Random.Range(80f, 140f);
        MelanieDayOffEventActive = false;
    }
}
