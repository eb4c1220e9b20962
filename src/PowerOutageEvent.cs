/*
 * Runs a timed power outage. A wait timer counts down only while no linked event is active; when
 * it runs out a bell rings, and three seconds later the lights go out. While dark, ambient light
 * is black, the flashlight objects are on, the HUD counters are white, and an event box shows for
 * five seconds. When ActiveTime runs out the lights return, and Reset rerolls this event's timers
 * and each linked event's wait.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PowerOutageEvent : MonoBehaviour
{

    /// <summary>
    /// Seconds left before the event can trigger; rolled in 80–140 at Start and again in Reset.
    /// </summary>
    public float waitTime;
    public bool PowerOutageEventActive;
    /// <summary>
    /// How long the outage lasts, counted after EventStarting reaches zero; rolled in 60–120.
    /// </summary>
    public float ActiveTime;
    public float EventStarting;
    public float EventBoxDelay;

    /// <summary>
    /// Set when the lights go out and cleared when they return, so EventStart and EventEnd each
    /// fire once even though their other conditions stay true for many frames.
    /// </summary>
    public bool started;

    public GameObject playerFlashlight;

    public GameObject LoskyFlashlight;
    public GameObject ArianaFlashlight;
    public GameObject MelanieFlashlight;
    public GameObject ArtistFlashlight;
    public GameObject SatanTacoFlashlight;
    public GameObject HattyFlashlight;
    public GameObject CCFlashlight;
    public GameObject TwoHeadedBaldiFlashlight;
    public GameObject GifttanyFlashlight;
    public GameObject WilsonFlashlight;
    public GameObject PlandyFlashlight;
    public GameObject CirnoFlashlight;
    public GameObject ShadowBaldiFlashlight;
    public GameObject MathChildFlashlight;
    public GameObject FrannieFlashlight;
    public GameObject DaveMicrobotFlashlight;
    public GameObject HoneybunFlashlight;

    public GameObject EventBox;

    public GameControllerScript NoteBookText;
    public GameControllerScript itemText;
    public GameControllerScript timerText;
    public JumpRopeScript jumpCountText;

    public AudioSource audioDevice;
    public AudioClip EventBell;
    public AudioClip PowerOut;
    public AudioClip PowerBack;

    public FogEvent FogEvent;
    public MelanieDayOffEvent MelanieDayOffEvent;
    public MovingDoorBroke MovingDoorBroke;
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
        // Uses & rather than &&, so every referenced event is read each frame, and all thirteen
        // event fields must be assigned or this line throws. This event's wait only advances while
        // none of them is active.
        if (waitTime > 0f & !PowerOutageEventActive & !MelanieDayOffEvent.MelanieDayOffEventActive & !FogEvent.FogEventActive 
           & !MovingDoorBroke.MovingDoorBrokeEventActive & !LoskySilentRulerEvent.LoskySilentRulerEventActive & !BonusTimeEvent.BonusTimeEventActive
           & !LaserDoorEvent.LaserDoorEventActive & !FloodEvent.FloodEventActive & !VendingMachineChangeEvent.vendingMachineChangeEventActive 
           & !PartyEvent.PartyEventActive & !CallingMariiEvent.CallingMariiEventActive & !LockdownEvent.LockdownEventActive 
           & !HideAndSeekEvent.HideAndSeekEventActive & !OutOfOrderEvent.OutOfOrderEventActive)
        {
            waitTime -= 1f * Time.deltaTime;
        }
        // Only the flag and the bell happen here; the lights change three seconds later, once
        // EventStarting runs out.
        if (waitTime <= 0f & !PowerOutageEventActive)
        {
            PowerOutageEventActive = true;
            audioDevice.PlayOneShot(EventBell);
        }


        if (PowerOutageEventActive == true & EventStarting > 0f)
        {
            EventStarting -= 1f * Time.deltaTime;
        }

        // Timeline with waitTime 100 and ActiveTime 60: the bell rings after about 100 s of quiet
        // time, the lights go out at 103 s, the event box is hidden at 108 s, and the lights come
        // back at 163 s.
        if (PowerOutageEventActive == true & EventStarting <= 0f & started == false)
        {
            started = true;
            EventStart();
        }

        // The box is shown every frame for the first five seconds of darkness, then the next check
        // hides it. EventBoxDelay is only refilled by Reset, so the box shows once per outage.
        if (PowerOutageEventActive == true & EventStarting <= 0f & EventBoxDelay > 0f)
        {
            EventBox.SetActive(true);
            EventBoxDelay -= 1f * Time.deltaTime;
        }

        if (PowerOutageEventActive == true & EventStarting <= 0f & EventBoxDelay <= 0f)
        {
            EventBox.SetActive(false);
        }

        if (PowerOutageEventActive == true & EventStarting <= 0f & ActiveTime > 0f)
        {
            ActiveTime -= 1f * Time.deltaTime;
        }

        // Requires started, so the end runs once; Reset then clears PowerOutageEventActive, which
        // turns off all the active-phase checks above.
        if (PowerOutageEventActive == true & EventStarting <= 0f & ActiveTime <= 0f & started == true)
        {
            started = false;
            EventEnd();
        }
    }

    private void LateUpdate()
    {
        // Runs in LateUpdate, which goes on while timeScale is 0, so the audio pauses with the
        // game and resumes with it.
        if(audioDevice.isPlaying & Time.timeScale == 0f)
        {
            audioDevice.Pause();
        }
        else if(Time.timeScale > 0f)
        {
            audioDevice.UnPause();
        }
    }

    /// <summary>
    /// Everything before the yield runs in the frame that StartCoroutine is called, so the lights
    /// change at once; the single yield only ends the coroutine one frame later.
    /// </summary>
    IEnumerator PowerOutageStart()
    {

        playerFlashlight.SetActive(true);

        LoskyFlashlight.SetActive(true);
        ArianaFlashlight.SetActive(true);
        MelanieFlashlight.SetActive(true);
        ArtistFlashlight.SetActive(true);
        SatanTacoFlashlight.SetActive(true);
        HattyFlashlight.SetActive(true);
        CCFlashlight.SetActive(true);
        TwoHeadedBaldiFlashlight.SetActive(true);
        GifttanyFlashlight.SetActive(true);
        WilsonFlashlight.SetActive(true);
        PlandyFlashlight.SetActive(true);
        CirnoFlashlight.SetActive(true);
        ShadowBaldiFlashlight.SetActive(true);
        MathChildFlashlight.SetActive(true);
        FrannieFlashlight.SetActive(true);
        DaveMicrobotFlashlight.SetActive(true);
        HoneybunFlashlight.SetActive(true);

        // The HUD counters switch to white for the dark phase; PowerOutageEnds sets them back to
        // black.
        NoteBookText.notebookCount.color = Color.white;
        itemText.itemText.color = Color.white;
        jumpCountText.jumpCount.color = Color.white;

        // Ambient light is a global RenderSettings value, so this darkens the whole scene, not
        // just this object.
        RenderSettings.ambientLight = Color.black;
        yield return null;
    }

    IEnumerator PowerOutageEnds()
    {
        playerFlashlight.SetActive(false);

        LoskyFlashlight.SetActive(false);
        ArianaFlashlight.SetActive(false);
        MelanieFlashlight.SetActive(false);
        ArtistFlashlight.SetActive(false);
        SatanTacoFlashlight.SetActive(false);
        HattyFlashlight.SetActive(false);
        CCFlashlight.SetActive(false);
        TwoHeadedBaldiFlashlight.SetActive(false);
        GifttanyFlashlight.SetActive(false);
        WilsonFlashlight.SetActive(false);
        PlandyFlashlight.SetActive(false);
        CirnoFlashlight.SetActive(false);
        ShadowBaldiFlashlight.SetActive(false);
        MathChildFlashlight.SetActive(false);
        FrannieFlashlight.SetActive(false);
        DaveMicrobotFlashlight.SetActive(false);
        HoneybunFlashlight.SetActive(false);

        NoteBookText.notebookCount.color = Color.black;
        itemText.itemText.color = Color.black;
        jumpCountText.jumpCount.color = Color.black;

        RenderSettings.ambientLight = Color.white;
        yield return null;
    }

    void EventStart()
    {
        StartCoroutine(PowerOutageStart());
        audioDevice.PlayOneShot(PowerOut);
        Debug.Log("PowerOutage event begins.");
    }

    void EventEnd()
    {
        StartCoroutine(PowerOutageEnds());
        audioDevice.PlayOneShot(PowerBack);
        Debug.Log("PowerOutage event ends.");
        Reset();
    }

    /// <summary>
    /// Also rerolls each linked event's waitTime, so after an outage every one of them waits a
    /// fresh 80–140 s. Clearing PowerOutageEventActive last lets the next Update start this event's
    /// wait again.
    /// </summary>
    void Reset()
    {
        waitTime = Random.Range(80f, 140f);
        ActiveTime = Random.Range(60f, 120f);
        EventStarting = 3f;
        EventBoxDelay = 5f;

        FogEvent.waitTime = Random.Range(80f, 140f);
        MelanieDayOffEvent.waitTime = Random.Range(80f, 140f);
        MovingDoorBroke.waitTime = Random.Range(80f, 140f);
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

        PowerOutageEventActive = false;
    }
}
