/*
 * Runs the door-breaking event timeline. It waits 80–140 s (counting only while no listed event is
 * active), rings a bell, holds a 3 s lead-in, then stays active for 60–120 s with an announcement
 * box for the first 5 s. It then rerolls every listed event's wait. EventStart and EventEnd only
 * log; the door effects come from MovingDoorBrokeByEvent, which reads MovingDoorBrokeEventActive,
 * started and ActiveTime. MelanieDayOffEvent checks the active flag here, so that event's wait
 * pauses while this one runs.
 */
using UnityEngine;

public class MovingDoorBroke : MonoBehaviour
{
    public float waitTime;
    public float ActiveTime;
    public float EventStarting;
    public float EventBoxDelay;
    public bool MovingDoorBrokeEventActive;
    public bool started;
    public GameObject EventBox;
    public AudioSource audioDevice;
    public AudioClip EventBell;
    public FogEvent FogEvent;
    public MelanieDayOffEvent MelanieDayOffEvent;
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
        // The countdown advances only while neither this nor any listed event is active.
        if (waitTime > 0f & MovingDoorBrokeEventActive == false & MelanieDayOffEvent.MelanieDayOffEventActive == false & FogEvent.FogEventActive == false & PowerOutageEvent.PowerOutageEventActive == false & LoskySilentRulerEvent.LoskySilentRulerEventActive == false & BonusTimeEvent.BonusTimeEventActive == false & LaserDoorEvent.LaserDoorEventActive == false & FloodEvent.FloodEventActive == false & VendingMachineChangeEvent.vendingMachineChangeEventActive == false & PartyEvent.PartyEventActive == false & CallingMariiEvent.CallingMariiEventActive == false & LockdownEvent.LockdownEventActive == false & HideAndSeekEvent.HideAndSeekEventActive == false & OutOfOrderEvent.OutOfOrderEventActive == false)
        {
            waitTime -= Time.deltaTime;
        }
        // This fires once per cycle; the active flag stops the bell from repeating until Reset
        // clears it.
        if (waitTime <= 0f & MovingDoorBrokeEventActive == false)
        {
            MovingDoorBrokeEventActive = true;
            audioDevice.PlayOneShot(EventBell);
        }
        if (MovingDoorBrokeEventActive == true & EventStarting > 0)
        {
            EventStarting -= Time.deltaTime;
        }
        // started flips on exactly once after the 3 s lead-in. MovingDoorBrokeByEvent uses it to
        // lock doors.
        if (MovingDoorBrokeEventActive == true & EventStarting <= 0f & started == false)
        {
            started = true;
            EventStart();
        }
        // Shows the box each frame for 5 s after the lead-in; the following block hides it for the
        // remainder.
        if (MovingDoorBrokeEventActive == true & EventStarting <= 0f & EventBoxDelay > 0f)
        {
            EventBox.SetActive(true);
            EventBoxDelay -= Time.deltaTime;
        }
        if (MovingDoorBrokeEventActive == true & EventStarting <= 0f & EventBoxDelay <= 0f)
        {
            EventBox.SetActive(false);
        }
        // ActiveTime keeps falling during the run, so a door locked with it receives the time
        // remaining at the moment of locking.
        if (MovingDoorBrokeEventActive == true & EventStarting <= 0f & ActiveTime > 0f)
        {
            ActiveTime -= Time.deltaTime;
        }
        // started must be set, so EventEnd runs once. For example, an ActiveTime of 100 ends the
        // run 103 s after the bell.
        if (MovingDoorBrokeEventActive == true & EventStarting <= 0f & ActiveTime <= 0f & started == true)
        {
            started = false;
            EventEnd();
        }
    }

    void LateUpdate()
    {
        // Pauses the bell while Time.timeScale is zero and resumes it once time runs again.
        if (audioDevice.isPlaying == true & Time.timeScale == 0)
        {
            audioDevice.Pause();
        }
        else
        {
            if (Time.timeScale > 0)
            {
                audioDevice.UnPause();
            }
        }
    }

    void EventStart()
    {
        Debug.Log("MovingDoorBroke event begins.");
    }
    void EventEnd()
    {
        Debug.Log("MovingDoorBroke event ends.");
        Reset();
    }
    /// <summary>
    /// Rolls new timers for this event and a new 80–140 s wait for each listed event. The active
    /// flag is cleared last, so door scripts see active and started both false and reset.
    /// </summary>
    void Reset()
    {
        waitTime = Random.Range(80f, 140f);
        ActiveTime = Random.Range(60f, 120f);
        EventStarting = 3f;
        EventBoxDelay = 5f;
        FogEvent.waitTime = Random.Range(80f, 140f);
        MelanieDayOffEvent.waitTime = Random.Range(80f, 140f);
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
        MovingDoorBrokeEventActive = false;
    }
}
