/*
 * Runs the party event on the same timer chain as the other random events and gathers the
 * characters while it lasts. Update counts waitTime down while none of the referenced events is
 * active, rings the bell and waits 3 seconds. It then calls EventStart once, shows EventBox for 5
 * seconds and counts ActiveTime down to EventEnd and Reset. EventStart turns on the party objects
 * and sends each present character its party call; EventEnd hides those objects and redirects
 * Sweep. LateUpdate keeps the bell's AudioSource in step with pausing.
 */
using UnityEngine;

public class PartyEvent : MonoBehaviour
{
    public float waitTime;
    public bool PartyEventActive;
    public float ActiveTime;
    public float EventStarting;
    public float EventBoxDelay;
    public bool started;
    public GameObject EventBox;
    public AudioSource audioDevice;
    public AudioClip EventBell;
    public FogEvent FogEvent;
    public MelanieDayOffEvent MelanieDayOffEvent;
    public MovingDoorBroke MovingDoorBroke;
    public PowerOutageEvent PowerOutageEvent;
    public LoskySilentRulerEvent LoskySilentRulerEvent;
    public BonusTimeEvent BonusTimeEvent;
    public LaserDoorEvent LaserDoorEvent;
    public FloodEvent FloodEvent;
    public VendingMachineChangeEvent VendingMachineChangeEvent;
    public CallingMariiEvent CallingMariiEvent;
    public LockdownEvent LockdownEvent;
    public HideAndSeekEvent HideAndSeekEvent;
    public OutOfOrderEvent OutOfOrderEvent;
    /// <summary>
    /// Scene objects that EventStart enables for the party and EventEnd disables.
    /// </summary>
    public GameObject EventStuff;
    public GameObject Present;

    /// <summary>
    /// Character references used by EventStart; Sweep is also used in EventEnd.
    /// </summary>
    public BaldiScript Baldi;
    public PlaytimeScript Playtime;
    public PrincipalScript Principal;
    public SweepScript Sweep;
    public CraftersScript Crafters;
    public TwoHeadedBaldiScript TwoHeadedBaldi;
    public GifttanyScript Gifttany;
    public WilsonScript Wilson;
    public PlandyScript Plandy;
    public CirnoScript Cirno;
    public ShadowBaldiScript shadowBaldi;
    public FrannieScript frannieScript;
    public MathChildScript mathChild;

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
        if (waitTime > 0 & !PartyEventActive & !FogEvent.FogEventActive & !MelanieDayOffEvent.MelanieDayOffEventActive & !MovingDoorBroke.MovingDoorBrokeEventActive & !PowerOutageEvent.PowerOutageEventActive & !LoskySilentRulerEvent.LoskySilentRulerEventActive & !BonusTimeEvent.BonusTimeEventActive & !LaserDoorEvent.LaserDoorEventActive & !FloodEvent.FloodEventActive & !VendingMachineChangeEvent.vendingMachineChangeEventActive & !CallingMariiEvent.CallingMariiEventActive & !LockdownEvent.LockdownEventActive & !HideAndSeekEvent.HideAndSeekEventActive & !OutOfOrderEvent.OutOfOrderEventActive)
        {
            // Non-short-circuit & reads every event reference each frame, so all of them must be
            // assigned; any active event pauses this countdown without resetting it.
            waitTime -= Time.deltaTime;
        }

        if (waitTime <= 0 & !PartyEventActive)
        {
            PartyEventActive = true;
            // The bell sounds when the event triggers, 3 seconds before the party objects appear.
            audioDevice.PlayOneShot(EventBell);
        }

        //Event during
        if (PartyEventActive & EventStarting > 0)
        {
            EventStarting -= Time.deltaTime;
        }

        if (PartyEventActive & EventStarting <= 0 & !started)
        {
            started = true;
            // started makes EventStart run once per party even though this condition's other terms
            // stay true every frame until ActiveTime expires.
            EventStart();
        }

        if (PartyEventActive & EventStarting <= 0 & EventBoxDelay > 0)
        {
            EventBox.SetActive(true);
            EventBoxDelay -= Time.deltaTime;
        }

        if (PartyEventActive & EventStarting <= 0 & EventBoxDelay <= 0)
        {
            EventBox.SetActive(false);
        }

        //Event ends
        if (PartyEventActive & EventStarting <= 0 & ActiveTime > 0)
        {
            // Counts from the end of the 3-second lead-in and overlaps the 5 seconds the EventBox
            // is shown; for example, ActiveTime 75 ends the party 78 seconds after the bell.
            ActiveTime -= Time.deltaTime;
        }

        if (PartyEventActive & EventStarting <= 0 & ActiveTime <= 0 & started)
        {
            started = false;
            EventEnd();
        }
    }

    private void LateUpdate()
    {
        // Pauses the bell when the game is paused with timeScale 0 and resumes it once time runs
        // again; UnPause is called on every frame while time runs.
        if (audioDevice.isPlaying && Time.timeScale == 0f)
        {
            audioDevice.Pause();
        }
        else if (Time.timeScale > 0f)
        {
            audioDevice.UnPause();
        }
    }

    private void EventStart()
    {
        //Debug.Log is used for debug what is going on
        EventStuff.SetActive(true);
        Present.SetActive(true);
        // Characters whose component is disabled or inactive are skipped; Principal and Sweep are
        // called without this check.
        if (Baldi.isActiveAndEnabled)
        {
            Baldi.BaldiGoParty();
        }
        if (Playtime.isActiveAndEnabled)
        {
            Playtime.PlaytimeGoParty();
        }
        Principal.PrincipalGoParty();
        Sweep.SweepGoParty();
        if (Crafters.isActiveAndEnabled)
        {
            Crafters.CraftersGoParty();
        }
        if (TwoHeadedBaldi.isActiveAndEnabled)
        {
            TwoHeadedBaldi.TwoHeadedBaldiGoParty();    
        }
        if (Gifttany.isActiveAndEnabled)
        {
            Gifttany.GifttanyGoParty();
        }
        if (Wilson.isActiveAndEnabled)
        {
            Wilson.WilsonGoParty();    
        }
        if (Plandy.isActiveAndEnabled)
        {
            Plandy.PlandyGoParty();    
        }
        if (Cirno.isActiveAndEnabled)
        {
            Cirno.CirnoGoParty();    
        }
        if (shadowBaldi.isActiveAndEnabled)
        {
            shadowBaldi.ShadowBaldiGoParty();    
        }
        if (frannieScript.isActiveAndEnabled)
        {
            frannieScript.FrannieGoParty();    
        }
        if (mathChild.isActiveAndEnabled)
        {
            mathChild.MathChildGoParty();    
        }
        Debug.Log("Party event begins.");
    }

    private void EventEnd()
    {
        // Sweep is the only character given an explicit follow-up; the others get no end-of-party
        // call here.
        EventStuff.SetActive(false);
        Present.SetActive(false);
        // Sweep's active flag picks the branch: false sends it home, and true sends it back to
        // wandering.
        if (Sweep.active == false)
        {
            Sweep.GoHome();
        }
        else
        {
            Sweep.Wander();
        }
        Debug.Log("Party event ends.");
        Reset();
    }

    private void Reset()
    {
        // Rerolls this event's timers and every referenced event's wait, so no listed event starts
        // until at least 80 eligible seconds have passed; PartyEventActive is cleared last.
        waitTime = Random.Range(80f, 140f);
        ActiveTime = Random.Range(60f, 120f);
        EventStarting = 3f;
        EventBoxDelay = 5f;
        FogEvent.waitTime = Random.Range(80f, 140f);
        MelanieDayOffEvent.waitTime = Random.Range(80f, 140f);
        MovingDoorBroke.waitTime = Random.Range(80f, 140f);
        PowerOutageEvent.waitTime = Random.Range(80f, 140f);
        LoskySilentRulerEvent.waitTime = Random.Range(80f, 140f);
        BonusTimeEvent.waitTime = Random.Range(80f, 140f);
        LaserDoorEvent.waitTime = Random.Range(80f, 140f);
        FloodEvent.waitTime = Random.Range(80f, 140f);
        VendingMachineChangeEvent.waitTime = Random.Range(80f, 140f);
        CallingMariiEvent.waitTime = Random.Range(80f, 140f);
        LockdownEvent.waitTime = Random.Range(80f, 140f);
        HideAndSeekEvent.waitTime = Random.Range(80f, 140f);
        OutOfOrderEvent.waitTime = Random.Range(80f, 140f);
        PartyEventActive = false;
    }
}
