/*
 * Runs a timed hide-and-seek event. A countdown of 80 to 140 seconds advances only while no listed
 * event is active, then a bell rings. After a 3-second lead-in, EventStart turns on the fancy
 * graphics and loops a theme, and a notice box shows for 5 seconds. When the 60 to 120 second
 * active time ends, EventEnd stops the music and calls Reset, which reschedules this event and
 * every listed one. LateUpdate pauses the audio whenever Time.timeScale is zero.
 */
using UnityEngine;

public class HideAndSeekEvent : MonoBehaviour
{
    public float waitTime;
    public bool HideAndSeekEventActive;
    public float ActiveTime;
    public float EventStarting;
    public float EventBoxDelay;
    public bool started;
    public GameObject EventBox;
    public AudioSource audioDevice;
    public AudioClip EventBell;
    public AudioClip aud_Active;
    public AudioClip aud_TooBad;
    public AudioClip FancyTheme;
    public FancyGraphicsScript FancyGraphics;
    public FogEvent FogEvent;
    public MelanieDayOffEvent MelanieDayOffEvent;
    public MovingDoorBroke MovingDoorBroke;
    public PowerOutageEvent PowerOutageEvent;
    public LoskySilentRulerEvent LoskySilentRulerEvent;
    public BonusTimeEvent BonusTimeEvent;
    public FloodEvent FloodEvent;
    public LaserDoorEvent LaserDoorEvent;
    public VendingMachineChangeEvent VendingMachineChangeEvent;
    public PartyEvent PartyEvent;
    public CallingMariiEvent CallingMariiEvent;
    public LockdownEvent LockdownEvent;
    public OutOfOrderEvent OutOfOrderEvent;

    // Start is called before the first frame update
    void Start()
    {
        audioDevice = GetComponent<AudioSource>();
        // Example: with waitTime 100 and ActiveTime 90, the bell rings after 100 unblocked
        // seconds, EventStart runs at about 103, the box hides at about 108, and EventEnd runs at
        // about 193.
        waitTime = Random.Range(80f, 140f);
        ActiveTime = Random.Range(60f, 120f);
        EventStarting = 3f;
        EventBoxDelay = 5f;
    }

    // Update is called once per frame
    void Update()
    {
        // The non-short-circuit & evaluates every operand, so all thirteen other event references
        // must be assigned. The countdown freezes while any of them, or this event itself, is
        // active.
        if (waitTime > 0 & !HideAndSeekEventActive & !MelanieDayOffEvent.MelanieDayOffEventActive & !FogEvent.FogEventActive & !MovingDoorBroke.MovingDoorBrokeEventActive & !LoskySilentRulerEvent.LoskySilentRulerEventActive & !PowerOutageEvent.PowerOutageEventActive & !BonusTimeEvent.BonusTimeEventActive & !FloodEvent.FloodEventActive & !LaserDoorEvent.LaserDoorEventActive & !VendingMachineChangeEvent.vendingMachineChangeEventActive & !PartyEvent.PartyEventActive & !CallingMariiEvent.CallingMariiEventActive & !LockdownEvent.LockdownEventActive & !OutOfOrderEvent.OutOfOrderEventActive) {
            waitTime -= Time.deltaTime;
        }

        if (waitTime <= 0 & !HideAndSeekEventActive) {
            HideAndSeekEventActive = true;
            audioDevice.PlayOneShot(EventBell);
        }

        if (HideAndSeekEventActive & EventStarting > 0) {
            EventStarting -= Time.deltaTime;
        }

        // started makes EventStart fire once per run; it is cleared at the end so the next run can
        // start again.
        if (HideAndSeekEventActive & EventStarting <= 0 & !started) {
            started = true;
            EventStart();
        }

        // The box is re-enabled every frame during its 5 seconds and hidden every frame
        // afterwards, for as long as the event stays active.
        if (HideAndSeekEventActive & EventStarting <= 0 & EventBoxDelay > 0) {
            EventBox.SetActive(true);
            EventBoxDelay -= Time.deltaTime;
        }

        if (HideAndSeekEventActive & EventStarting <= 0 & EventBoxDelay <= 0) {
            EventBox.SetActive(false);
        }

        if (HideAndSeekEventActive & EventStarting <= 0 & ActiveTime > 0) {
            ActiveTime -= Time.deltaTime;
        }

        // Requiring started limits EventEnd to one call per run. Reset then clears
        // HideAndSeekEventActive, so none of these branches runs until waitTime reaches zero
        // again.
        if (HideAndSeekEventActive & EventStarting <= 0 & ActiveTime <= 0 & started) {
            started = false;
            EventEnd();
        }        
    }

    private void LateUpdate() {
        // Pausing on a zero time scale keeps the looping theme silent while the game is paused.
        if (audioDevice.isPlaying & Time.timeScale == 0) {
            audioDevice.Pause();
        }

        else if (Time.timeScale > 0) {
            audioDevice.UnPause();
        }
    }

    void EventStart() {
        Debug.Log("HideAndSeek event begins.");
        FancyGraphics.Activate();
        audioDevice.PlayOneShot(aud_Active);
        audioDevice.clip = FancyTheme;
        audioDevice.loop = true;
        audioDevice.Play();
    }

    void EventEnd() {
        Debug.Log("HideAndSeek event ends.");
        audioDevice.loop = false;
        audioDevice.Stop();

        // The extra clip plays only if the fancy graphics are still active when time runs out;
        // otherwise the event ends with no extra sound.
        if (FancyGraphics.active) {
            FancyGraphics.Reset();
            audioDevice.PlayOneShot(aud_TooBad);
        }

        Reset();
    }

    private void Reset() {
        waitTime = Random.Range(80f, 140f);
        ActiveTime = Random.Range(60f, 120f);
        EventStarting = 3f;
        EventBoxDelay = 5f;
        // Every other event's wait is rerolled to 80 to 140 seconds, so all of them wait a fresh
        // interval after this one ends.
        FogEvent.waitTime = Random.Range(80f, 140f);
        MelanieDayOffEvent.waitTime = Random.Range(80f, 140f);
        MovingDoorBroke.waitTime = Random.Range(80f, 140f);
        PowerOutageEvent.waitTime = Random.Range(80f, 140f);
        LoskySilentRulerEvent.waitTime = Random.Range(80f, 140f);
        BonusTimeEvent.waitTime = Random.Range(80f, 140f);
        FloodEvent.waitTime = Random.Range(80f, 140f);
        LaserDoorEvent.waitTime = Random.Range(80f, 140f);
        VendingMachineChangeEvent.waitTime = Random.Range(80f, 140f);
        PartyEvent.waitTime = Random.Range(80f, 140f);
        CallingMariiEvent.waitTime = Random.Range(80f, 140f);
        LockdownEvent.waitTime = Random.Range(80f, 140f);
        OutOfOrderEvent.waitTime = Random.Range(80f, 140f);
        HideAndSeekEventActive = false;
    }
}
