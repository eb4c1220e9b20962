/*
 * Runs a timed random event that swaps fifteen ordinary vending machines for randomly picked
 * variants and later puts them back. Update drives a chain of countdowns: a wait that only runs
 * while neither this event nor any of the thirteen other referenced events is active, then a bell
 * and a 3-second lead-in, then EventStart with a 5-second EventBox display, then an active period
 * that ends in EventEnd. EventEnd restores the normal machines and calls Reset, which rerolls
 * every timer and chooser, clears the active flag and gives each other event a new wait. The
 * started flag makes EventStart and EventEnd each run once per cycle.
 */
using UnityEngine;

/// <summary>
/// One cycle runs idle wait, then bell, lead-in, swapped state, restore, then idle wait again, with
/// all timing driven by Time.deltaTime in Update.
/// </summary>
public class VendingMachineChangeEvent : MonoBehaviour
{
    /// <summary>
    /// Seconds left before the bell; rolled between 80 and 140 in Start and Reset, and only counted
    /// down while no event is active, so the real time before the bell can be longer than this
    /// value.
    /// </summary>
    public float waitTime;
    /// <summary>
    /// True from the frame the bell rings until Reset clears it; while true the wait countdown is
    /// frozen and the lead-in, box and active timers are allowed to run.
    /// </summary>
    public bool vendingMachineChangeEventActive;
    /// <summary>
    /// Length of the swapped state in seconds, 60 to 120; it only counts once the 3-second lead-in
    /// is over, so it is measured from EventStart, not from the bell.
    /// </summary>
    public float ActiveTime;
    /// <summary>
    /// Lead-in between the bell and EventStart, set back to 3 seconds at the start of every cycle.
    /// </summary>
    public float EventStarting;
    /// <summary>
    /// How long EventBox stays shown after EventStart, set back to 5 seconds each cycle; because
    /// ActiveTime is at least 60, the box is always hidden again well before EventEnd.
    /// </summary>
    public float EventBoxDelay;
    /// <summary>
    /// Per-set variant picks, one for each group of five machines below. Random.Range with int
    /// arguments excludes the upper bound, so each holds a whole number from 1 to 5 stored in a
    /// float, which keeps the == comparisons in EventStart exact.
    /// </summary>
    public float VendingMachineChooseSet1;
    public float VendingMachineChooseSet2;
    public float VendingMachineChooseSet3;
    public float VendingMachineChooseSet4;
    public float VendingMachineChooseSet5;
    public float VendingMachineChooseSet6;
    public float VendingMachineChooseSet7;
    public float VendingMachineChooseSet8;
    public float VendingMachineChooseSet9;
    public float VendingMachineChooseSet10;
    public float VendingMachineChooseSet11;
    public float VendingMachineChooseSet12;
    public float VendingMachineChooseSet13;
    public float VendingMachineChooseSet14;
    public float VendingMachineChooseSet15;
    /// <summary>
    /// Guards the two one-shot transitions: set when EventStart runs and cleared when EventEnd
    /// runs, so neither repeats on later frames where the timer conditions still hold.
    /// </summary>
    public bool started;
    /// <summary>
    /// Shown for the first EventBoxDelay seconds of the swapped state and hidden afterwards by
    /// Update.
    /// </summary>
    public GameObject EventBox;
    /// <summary>
    /// The fifteen machines present outside the event; EventStart hides all of them and EventEnd
    /// shows all of them again.
    /// </summary>
    public GameObject NormVen1;
    public GameObject NormVen2;
    public GameObject NormVen3;
    public GameObject NormVen4;
    public GameObject NormVen5;
    public GameObject NormVen6;
    public GameObject NormVen7;
    public GameObject NormVen8;
    public GameObject NormVen9;
    public GameObject NormVen10;
    public GameObject NormVen11;
    public GameObject NormVen12;
    public GameObject NormVen13;
    public GameObject NormVen14;
    public GameObject NormVen15;
    /// <summary>
    /// Five alternative machines per set for fifteen sets; the set number matches the
    /// VendingMachineChooseSet field that decides which one of the five is shown.
    /// </summary>
    public GameObject VendingMac1Set1;
    public GameObject VendingMac2Set1;
    public GameObject VendingMac3Set1;
    public GameObject VendingMac4Set1;
    public GameObject VendingMac5Set1;
    public GameObject VendingMac1Set2;
    public GameObject VendingMac2Set2;
    public GameObject VendingMac3Set2;
    public GameObject VendingMac4Set2;
    public GameObject VendingMac5Set2;
    public GameObject VendingMac1Set3;
    public GameObject VendingMac2Set3;
    public GameObject VendingMac3Set3;
    public GameObject VendingMac4Set3;
    public GameObject VendingMac5Set3;
    public GameObject VendingMac1Set4;
    public GameObject VendingMac2Set4;
    public GameObject VendingMac3Set4;
    public GameObject VendingMac4Set4;
    public GameObject VendingMac5Set4;
    public GameObject VendingMac1Set5;
    public GameObject VendingMac2Set5;
    public GameObject VendingMac3Set5;
    public GameObject VendingMac4Set5;
    public GameObject VendingMac5Set5;
    public GameObject VendingMac1Set6;
    public GameObject VendingMac2Set6;
    public GameObject VendingMac3Set6;
    public GameObject VendingMac4Set6;
    public GameObject VendingMac5Set6;
    public GameObject VendingMac1Set7;
    public GameObject VendingMac2Set7;
    public GameObject VendingMac3Set7;
    public GameObject VendingMac4Set7;
    public GameObject VendingMac5Set7;
    public GameObject VendingMac1Set8;
    public GameObject VendingMac2Set8;
    public GameObject VendingMac3Set8;
    public GameObject VendingMac4Set8;
    public GameObject VendingMac5Set8;
    public GameObject VendingMac1Set9;
    public GameObject VendingMac2Set9;
    public GameObject VendingMac3Set9;
    public GameObject VendingMac4Set9;
    public GameObject VendingMac5Set9;
    public GameObject VendingMac1Set10;
    public GameObject VendingMac2Set10;
    public GameObject VendingMac3Set10;
    public GameObject VendingMac4Set10;
    public GameObject VendingMac5Set10;
    public GameObject VendingMac1Set11;
    public GameObject VendingMac2Set11;
    public GameObject VendingMac3Set11;
    public GameObject VendingMac4Set11;
    public GameObject VendingMac5Set11;
    public GameObject VendingMac1Set12;
    public GameObject VendingMac2Set12;
    public GameObject VendingMac3Set12;
    public GameObject VendingMac4Set12;
    public GameObject VendingMac5Set12;
    public GameObject VendingMac1Set13;
    public GameObject VendingMac2Set13;
    public GameObject VendingMac3Set13;
    public GameObject VendingMac4Set13;
    public GameObject VendingMac5Set13;
    public GameObject VendingMac1Set14;
    public GameObject VendingMac2Set14;
    public GameObject VendingMac3Set14;
    public GameObject VendingMac4Set14;
    public GameObject VendingMac5Set14;
    public GameObject VendingMac1Set15;
    public GameObject VendingMac2Set15;
    public GameObject VendingMac3Set15;
    public GameObject VendingMac4Set15;
    public GameObject VendingMac5Set15;
    /// <summary>
    /// Plays EventBell; Start replaces whatever is assigned here with the AudioSource on the same
    /// GameObject.
    /// </summary>
    public AudioSource audioDevice;
    public AudioClip EventBell;
    /// <summary>
    /// Other events whose active flags pause this event's wait countdown in Update and whose
    /// waitTime fields Reset overwrites.
    /// </summary>
    public FogEvent FogEvent;
    public MelanieDayOffEvent MelanieDayOffEvent;
    public PowerOutageEvent PowerOutageEvent;
    public MovingDoorBroke MovingDoorBrokeEvent;
    public LoskySilentRulerEvent loskySilentRulerEvent;
    public BonusTimeEvent BonusTimeEvent;
    public LaserDoorEvent LaserDoorEvent;
    public FloodEvent FloodEvent;
    public PartyEvent PartyEvent;
    public CallingMariiEvent CallingMariiEvent;
    public LockdownEvent LockdownEvent;
    public HideAndSeekEvent HideAndSeekEvent;
    public OutOfOrderEvent OutOfOrderEvent;

    void Start()
    {
        // Overwrites any inspector assignment, so the bell and LateUpdate rely on an AudioSource
        // sitting on this same GameObject.
        audioDevice = GetComponent<AudioSource>();
        // The same rolls as Reset makes, so the first cycle behaves like every later one.
        waitTime = Random.Range(80f, 140f);
        ActiveTime = Random.Range(60f, 120f);
        VendingMachineChooseSet1 = Random.Range(1, 6);
        VendingMachineChooseSet2 = Random.Range(1, 6);
        VendingMachineChooseSet3 = Random.Range(1, 6);
        VendingMachineChooseSet4 = Random.Range(1, 6);
        VendingMachineChooseSet5 = Random.Range(1, 6);
        VendingMachineChooseSet6 = Random.Range(1, 6);
        VendingMachineChooseSet7 = Random.Range(1, 6);
        VendingMachineChooseSet8 = Random.Range(1, 6);
        VendingMachineChooseSet9 = Random.Range(1, 6);
        VendingMachineChooseSet10 = Random.Range(1, 6);
        VendingMachineChooseSet11 = Random.Range(1, 6);
        VendingMachineChooseSet12 = Random.Range(1, 6);
        VendingMachineChooseSet13 = Random.Range(1, 6);
        VendingMachineChooseSet14 = Random.Range(1, 6);
        VendingMachineChooseSet15 = Random.Range(1, 6);
        // These 3 and 5 second values match the ones Reset restores.
        EventStarting = 3;
        EventBoxDelay = 5;
    }

    void Update()
    {
        // The wait only advances while every event, this one included, is inactive, so another
        // event running pauses this countdown instead of restarting it. Example: waitTime 100 with
        // a 20-second event from elsewhere in the middle gives the bell after 120 seconds of play.
        if (waitTime > 0 && !vendingMachineChangeEventActive && !MelanieDayOffEvent.MelanieDayOffEventActive && !FogEvent.FogEventActive && !MovingDoorBrokeEvent.MovingDoorBrokeEventActive && !loskySilentRulerEvent.LoskySilentRulerEventActive && !PowerOutageEvent.PowerOutageEventActive && !BonusTimeEvent.BonusTimeEventActive && !LaserDoorEvent.LaserDoorEventActive && !FloodEvent.FloodEventActive && !PartyEvent.PartyEventActive && !CallingMariiEvent.CallingMariiEventActive && !LockdownEvent.LockdownEventActive && !HideAndSeekEvent.HideAndSeekEventActive && !OutOfOrderEvent.OutOfOrderEventActive)
        {
            waitTime -= Time.deltaTime;
        }
        // Fires once per cycle because the active flag then stays true until Reset; the other
        // events are not rechecked here, but waitTime can only drop to zero on a frame where the
        // check above saw them all inactive.
        if (waitTime <= 0 && !vendingMachineChangeEventActive)
        {
            vendingMachineChangeEventActive = true;
            audioDevice.PlayOneShot(EventBell);
        }
        // Lead-in countdown; every later step waits for EventStarting to reach zero, so the
        // machines change about 3 seconds after the bell.
        if (vendingMachineChangeEventActive && EventStarting > 0)
        {
            EventStarting -= Time.deltaTime;
        }
        // Runs on the same frame the lead-in crosses zero; started keeps it from running again on
        // the following frames.
        if (vendingMachineChangeEventActive && EventStarting <= 0 && !started)
        {
            started = true;
            EventStart();
        }
        // Keeps EventBox active every frame while its 5-second delay counts down, starting on the
        // EventStart frame.
        if (vendingMachineChangeEventActive && EventStarting <= 0 && EventBoxDelay > 0)
        {
            EventBox.SetActive(true);
            EventBoxDelay -= Time.deltaTime;
        }

        // Hides the box every frame from then until Reset clears the active flag; after that no
        // branch touches it, so it stays hidden into the next cycle.
        if (vendingMachineChangeEventActive && EventStarting <= 0 && EventBoxDelay <= 0)
        {
            EventBox.SetActive(false);
        }
        // The active period counts down alongside the box delay, both starting on the EventStart
        // frame.
        if (vendingMachineChangeEventActive && EventStarting <= 0 && ActiveTime > 0)
        {
            ActiveTime -= Time.deltaTime;
        }
        // Ends the event once. Example timeline with the bell at time t and ActiveTime 90:
        // machines swap at t+3, the box hides at t+8 and EventEnd runs at t+93.
        if (vendingMachineChangeEventActive && EventStarting <= 0 && ActiveTime <= 0 && started)
        {
            started = false;
            EventEnd();
        }
    }


    /// <summary>
    /// Ties the bell to the game's pause: at timeScale 0 a playing clip is paused, and whenever
    /// time runs it is unpaused. Time.deltaTime is also 0 at timeScale 0, so the Update countdowns
    /// freeze at the same moment.
    /// </summary>
    void LateUpdate()
    {
        if (audioDevice.isPlaying && Time.timeScale == 0)
        {
            audioDevice.Pause();
        }
        else if (Time.timeScale > 0)
        {
            audioDevice.UnPause();
        }
    }


    //Event Begin and End functions and Reset function
    void EventStart()
    {
        // All fifteen normal machines are hidden first, so each set shows only its chosen variant.
        NormVen1.SetActive(false);
        NormVen2.SetActive(false);
        NormVen3.SetActive(false);
        NormVen4.SetActive(false);
        NormVen5.SetActive(false);
        NormVen6.SetActive(false);
        NormVen7.SetActive(false);
        NormVen8.SetActive(false);
        NormVen9.SetActive(false);
        NormVen10.SetActive(false);
        NormVen11.SetActive(false);
        NormVen12.SetActive(false);
        NormVen13.SetActive(false);
        NormVen14.SetActive(false);
        NormVen15.SetActive(false);

        // Each block shows exactly one of five variants for its set, since its chooser is always 1
        // to 5; for example VendingMachineChooseSet1 = 4 activates VendingMac4Set1. The other four
        // variants of the set keep whatever state they already had.
        if (VendingMachineChooseSet1 == 1)
        {
            VendingMac1Set1.SetActive(true);
        }
        else if (VendingMachineChooseSet1 == 2)
        {
            VendingMac2Set1.SetActive(true);
        }
        else if (VendingMachineChooseSet1 == 3)
        {
            VendingMac3Set1.SetActive(true);
        }
        else if (VendingMachineChooseSet1 == 4)
        {
            VendingMac4Set1.SetActive(true);
        }
        else if (VendingMachineChooseSet1 == 5)
        {
            VendingMac5Set1.SetActive(true);
        }

        // Sets 2 to 15 follow the same pattern, each with its own chooser field and variant
        // objects.
        if (VendingMachineChooseSet2 == 1)
        {
            VendingMac1Set2.SetActive(true);
        }
        else if (VendingMachineChooseSet2 == 2)
        {
            VendingMac2Set2.SetActive(true);
        }
        else if (VendingMachineChooseSet2 == 3)
        {
            VendingMac3Set2.SetActive(true);
        }
        else if (VendingMachineChooseSet2 == 4)
        {
            VendingMac4Set2.SetActive(true);
        }
        else if (VendingMachineChooseSet2 == 5)
        {
            VendingMac5Set2.SetActive(true);
        }

        if (VendingMachineChooseSet3 == 1)
        {
            VendingMac1Set3.SetActive(true);
        }
        else if (VendingMachineChooseSet3 == 2)
        {
            VendingMac2Set3.SetActive(true);
        }
        else if (VendingMachineChooseSet3 == 3)
        {
            VendingMac3Set3.SetActive(true);
        }
        else if (VendingMachineChooseSet3 == 4)
        {
            VendingMac4Set3.SetActive(true);
        }
        else if (VendingMachineChooseSet3 == 5)
        {
            VendingMac5Set3.SetActive(true);
        }

        if (VendingMachineChooseSet4 == 1)
        {
            VendingMac1Set4.SetActive(true);
        }
        else if (VendingMachineChooseSet4 == 2)
        {
            VendingMac2Set4.SetActive(true);
        }
        else if (VendingMachineChooseSet4 == 3)
        {
            VendingMac3Set4.SetActive(true);
        }
        else if (VendingMachineChooseSet4 == 4)
        {
            VendingMac4Set4.SetActive(true);
        }
        else if (VendingMachineChooseSet4 == 5)
        {
            VendingMac5Set4.SetActive(true);
        }

        if (VendingMachineChooseSet5 == 1)
        {
            VendingMac1Set5.SetActive(true);
        }
        else if (VendingMachineChooseSet5 == 2)
        {
            VendingMac2Set5.SetActive(true);
        }
        else if (VendingMachineChooseSet5 == 3)
        {
            VendingMac3Set5.SetActive(true);
        }
        else if (VendingMachineChooseSet5 == 4)
        {
            VendingMac4Set5.SetActive(true);
        }
        else if (VendingMachineChooseSet5 == 5)
        {
            VendingMac5Set5.SetActive(true);
        }

        if (VendingMachineChooseSet6 == 1)
        {
            VendingMac1Set6.SetActive(true);
        }
        else if (VendingMachineChooseSet6 == 2)
        {
            VendingMac2Set6.SetActive(true);
        }
        else if (VendingMachineChooseSet6 == 3)
        {
            VendingMac3Set6.SetActive(true);
        }
        else if (VendingMachineChooseSet6 == 4)
        {
            VendingMac4Set6.SetActive(true);
        }
        else if (VendingMachineChooseSet6 == 5)
        {
            VendingMac5Set6.SetActive(true);
        }

        if (VendingMachineChooseSet7 == 1)
        {
            VendingMac1Set7.SetActive(true);
        }
        else if (VendingMachineChooseSet7 == 2)
        {
            VendingMac2Set7.SetActive(true);
        }
        else if (VendingMachineChooseSet7 == 3)
        {
            VendingMac3Set7.SetActive(true);
        }
        else if (VendingMachineChooseSet7 == 4)
        {
            VendingMac4Set7.SetActive(true);
        }
        else if (VendingMachineChooseSet7 == 5)
        {
            VendingMac5Set7.SetActive(true);
        }

        if (VendingMachineChooseSet8 == 1)
        {
            VendingMac1Set8.SetActive(true);
        }
        else if (VendingMachineChooseSet8 == 2)
        {
            VendingMac2Set8.SetActive(true);
        }
        else if (VendingMachineChooseSet8 == 3)
        {
            VendingMac3Set8.SetActive(true);
        }
        else if (VendingMachineChooseSet8 == 4)
        {
            VendingMac4Set8.SetActive(true);
        }
        else if (VendingMachineChooseSet8 == 5)
        {
            VendingMac5Set8.SetActive(true);
        }

        if (VendingMachineChooseSet9 == 1)
        {
            VendingMac1Set9.SetActive(true);
        }
        else if (VendingMachineChooseSet9 == 2)
        {
            VendingMac2Set9.SetActive(true);
        }
        else if (VendingMachineChooseSet9 == 3)
        {
            VendingMac3Set9.SetActive(true);
        }
        else if (VendingMachineChooseSet9 == 4)
        {
            VendingMac4Set9.SetActive(true);
        }
        else if (VendingMachineChooseSet9 == 5)
        {
            VendingMac5Set9.SetActive(true);
        }

        if (VendingMachineChooseSet10 == 1)
        {
            VendingMac1Set10.SetActive(true);
        }
        else if (VendingMachineChooseSet10 == 2)
        {
            VendingMac2Set10.SetActive(true);
        }
        else if (VendingMachineChooseSet10 == 3)
        {
            VendingMac3Set10.SetActive(true);
        }
        else if (VendingMachineChooseSet10 == 4)
        {
            VendingMac4Set10.SetActive(true);
        }
        else if (VendingMachineChooseSet10 == 5)
        {
            VendingMac5Set10.SetActive(true);
        }

        if (VendingMachineChooseSet11 == 1)
        {
            VendingMac1Set11.SetActive(true);
        }
        else if (VendingMachineChooseSet11 == 2)
        {
            VendingMac2Set11.SetActive(true);
        }
        else if (VendingMachineChooseSet11 == 3)
        {
            VendingMac3Set11.SetActive(true);
        }
        else if (VendingMachineChooseSet11 == 4)
        {
            VendingMac4Set11.SetActive(true);
        }
        else if (VendingMachineChooseSet11 == 5)
        {
            VendingMac5Set11.SetActive(true);
        }

        if (VendingMachineChooseSet12 == 1)
        {
            VendingMac1Set12.SetActive(true);
        }
        else if (VendingMachineChooseSet12 == 2)
        {
            VendingMac2Set12.SetActive(true);
        }
        else if (VendingMachineChooseSet12 == 3)
        {
            VendingMac3Set12.SetActive(true);
        }
        else if (VendingMachineChooseSet12 == 4)
        {
            VendingMac4Set12.SetActive(true);
        }
        else if (VendingMachineChooseSet12 == 5)
        {
            VendingMac5Set12.SetActive(true);
        }

        if (VendingMachineChooseSet13 == 1)
        {
            VendingMac1Set13.SetActive(true);
        }
        else if (VendingMachineChooseSet13 == 2)
        {
            VendingMac2Set13.SetActive(true);
        }
        else if (VendingMachineChooseSet13 == 3)
        {
            VendingMac3Set13.SetActive(true);
        }
        else if (VendingMachineChooseSet13 == 4)
        {
            VendingMac4Set13.SetActive(true);
        }
        else if (VendingMachineChooseSet13 == 5)
        {
            VendingMac5Set13.SetActive(true);
        }

        if (VendingMachineChooseSet14 == 1)
        {
            VendingMac1Set14.SetActive(true);
        }
        else if (VendingMachineChooseSet14 == 2)
        {
            VendingMac2Set14.SetActive(true);
        }
        else if (VendingMachineChooseSet14 == 3)
        {
            VendingMac3Set14.SetActive(true);
        }
        else if (VendingMachineChooseSet14 == 4)
        {
            VendingMac4Set14.SetActive(true);
        }
        else if (VendingMachineChooseSet14 == 5)
        {
            VendingMac5Set14.SetActive(true);
        }

        if (VendingMachineChooseSet15 == 1)
        {
            VendingMac1Set15.SetActive(true);
        }
        else if (VendingMachineChooseSet15 == 2)
        {
            VendingMac2Set15.SetActive(true);
        }
        else if (VendingMachineChooseSet15 == 3)
        {
            VendingMac3Set15.SetActive(true);
        }
        else if (VendingMachineChooseSet15 == 4)
        {
            VendingMac4Set15.SetActive(true);
        }
        else if (VendingMachineChooseSet15 == 5)
        {
            VendingMac5Set15.SetActive(true);
        }

        Debug.Log("VendingMachineChange event begins.");
    }


    /// <summary>
    /// Restores the normal machines and hides all 75 variants without consulting the choosers, so
    /// it does not matter which variant each set showed; it then calls Reset to begin the next
    /// cycle.
    /// </summary>
    void EventEnd()
    {
        NormVen1.SetActive(true);
        NormVen2.SetActive(true);
        NormVen3.SetActive(true);
        NormVen4.SetActive(true);
        NormVen5.SetActive(true);
        NormVen6.SetActive(true);
        NormVen7.SetActive(true);
        NormVen8.SetActive(true);
        NormVen9.SetActive(true);
        NormVen10.SetActive(true);
        NormVen11.SetActive(true);
        NormVen12.SetActive(true);
        NormVen13.SetActive(true);
        NormVen14.SetActive(true);
        NormVen15.SetActive(true);
        // Every variant is deactivated, including ones that were never activated this cycle.
        VendingMac1Set1.SetActive(false);
        VendingMac2Set1.SetActive(false);
        VendingMac3Set1.SetActive(false);
        VendingMac4Set1.SetActive(false);
        VendingMac5Set1.SetActive(false);
        VendingMac1Set2.SetActive(false);
        VendingMac2Set2.SetActive(false);
        VendingMac3Set2.SetActive(false);
        VendingMac4Set2.SetActive(false);
        VendingMac5Set2.SetActive(false);
        VendingMac1Set3.SetActive(false);
        VendingMac2Set3.SetActive(false);
        VendingMac3Set3.SetActive(false);
        VendingMac4Set3.SetActive(false);
        VendingMac5Set3.SetActive(false);
        VendingMac1Set4.SetActive(false);
        VendingMac2Set4.SetActive(false);
        VendingMac3Set4.SetActive(false);
        VendingMac4Set4.SetActive(false);
        VendingMac5Set4.SetActive(false);
        VendingMac1Set5.SetActive(false);
        VendingMac2Set5.SetActive(false);
        VendingMac3Set5.SetActive(false);
        VendingMac4Set5.SetActive(false);
        VendingMac5Set5.SetActive(false);
        VendingMac1Set6.SetActive(false);
        VendingMac2Set6.SetActive(false);
        VendingMac3Set6.SetActive(false);
        VendingMac4Set6.SetActive(false);
        VendingMac5Set6.SetActive(false);
        VendingMac1Set7.SetActive(false);
        VendingMac2Set7.SetActive(false);
        VendingMac3Set7.SetActive(false);
        VendingMac4Set7.SetActive(false);
        VendingMac5Set7.SetActive(false);
        VendingMac1Set8.SetActive(false);
        VendingMac2Set8.SetActive(false);
        VendingMac3Set8.SetActive(false);
        VendingMac4Set8.SetActive(false);
        VendingMac5Set8.SetActive(false);
        VendingMac1Set9.SetActive(false);
        VendingMac2Set9.SetActive(false);
        VendingMac3Set9.SetActive(false);
        VendingMac4Set9.SetActive(false);
        VendingMac5Set9.SetActive(false);
        VendingMac1Set10.SetActive(false);
        VendingMac2Set10.SetActive(false);
        VendingMac3Set10.SetActive(false);
        VendingMac4Set10.SetActive(false);
        VendingMac5Set10.SetActive(false);
        VendingMac1Set11.SetActive(false);
        VendingMac2Set11.SetActive(false);
        VendingMac3Set11.SetActive(false);
        VendingMac4Set11.SetActive(false);
        VendingMac5Set11.SetActive(false);
        VendingMac1Set12.SetActive(false);
        VendingMac2Set12.SetActive(false);
        VendingMac3Set12.SetActive(false);
        VendingMac4Set12.SetActive(false);
        VendingMac5Set12.SetActive(false);
        VendingMac1Set13.SetActive(false);
        VendingMac2Set13.SetActive(false);
        VendingMac3Set13.SetActive(false);
        VendingMac4Set13.SetActive(false);
        VendingMac5Set13.SetActive(false);
        VendingMac1Set14.SetActive(false);
        VendingMac2Set14.SetActive(false);
        VendingMac3Set14.SetActive(false);
        VendingMac4Set14.SetActive(false);
        VendingMac5Set14.SetActive(false);
        VendingMac1Set15.SetActive(false);
        VendingMac2Set15.SetActive(false);
        VendingMac3Set15.SetActive(false);
        VendingMac4Set15.SetActive(false);
        VendingMac5Set15.SetActive(false);

        Debug.Log("VendingMachineChange event ends.");

        // Reset comes after the cleanup: it rerolls the choosers and clears the active flag, which
        // lets the wait countdown resume on the next Update.
        Reset();
    }


    /// <summary>
    /// Returns the event to its pre-bell state with fresh random timers and picks, matching the
    /// values Start sets.
    /// </summary>
    void Reset()
    {
        waitTime = Random.Range(80f, 140f);
        ActiveTime = Random.Range(60f, 120f);
        EventStarting = 3;
        EventBoxDelay = 5;
        VendingMachineChooseSet1 = Random.Range(1, 6);
        VendingMachineChooseSet2 = Random.Range(1, 6);
        VendingMachineChooseSet3 = Random.Range(1, 6);
        VendingMachineChooseSet4 = Random.Range(1, 6);
        VendingMachineChooseSet5 = Random.Range(1, 6);
        VendingMachineChooseSet6 = Random.Range(1, 6);
        VendingMachineChooseSet7 = Random.Range(1, 6);
        VendingMachineChooseSet8 = Random.Range(1, 6);
        VendingMachineChooseSet9 = Random.Range(1, 6);
        VendingMachineChooseSet10 = Random.Range(1, 6);
        VendingMachineChooseSet11 = Random.Range(1, 6);
        VendingMachineChooseSet12 = Random.Range(1, 6);
        VendingMachineChooseSet13 = Random.Range(1, 6);
        VendingMachineChooseSet14 = Random.Range(1, 6);
        VendingMachineChooseSet15 = Random.Range(1, 6);
        // Also gives each of the thirteen other events a new wait of 80 to 140 seconds, restarting
        // their countdowns when this event ends.
        FogEvent.waitTime = Random.Range(80f, 140f);
        MelanieDayOffEvent.waitTime = Random.Range(80f, 140f);
        MovingDoorBrokeEvent.waitTime = Random.Range(80f, 140f);
        PowerOutageEvent.waitTime = Random.Range(80f, 140f);
        loskySilentRulerEvent.waitTime = Random.Range(80f, 140f);
        BonusTimeEvent.waitTime = Random.Range(80f, 140f);
        LaserDoorEvent.waitTime = Random.Range(80f, 140f);
        FloodEvent.waitTime = Random.Range(80f, 140f);
        PartyEvent.waitTime = Random.Range(80f, 140f);
        CallingMariiEvent.waitTime = Random.Range(80f, 140f);
        LockdownEvent.waitTime = Random.Range(80f, 140f);
        HideAndSeekEvent.waitTime = Random.Range(80f, 140f);
        OutOfOrderEvent.waitTime = Random.Range(80f, 140f);
        // Cleared last; with waitTime now positive and the flag false, Update resumes the wait
        // countdown on the next frame on which no other event is active.
        vendingMachineChangeEventActive = false;
    }
}
