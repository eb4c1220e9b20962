/*
 * Runs a repeating timed event: a wait countdown, a bell, a three-second lead-in, and then Marii
 * is switched on for a random active time. The wait counts down only while neither this event nor
 * any of the thirteen referenced events reports itself active. Update drives these phases with
 * chained timers and the started flag, so EventStart and EventEnd each fire once per cycle. When
 * the event ends, Reset re-rolls the wait of this event and of every referenced event.
 */
using UnityEngine;

public class CallingMariiEvent : MonoBehaviour
{
	public float waitTime;
	public bool CallingMariiEventActive;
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
	public PartyEvent PartyEvent;
	public LockdownEvent LockdownEvent;
	public HideAndSeekEvent HideAndSeekEvent;
	public OutOfOrderEvent OutOfOrderEvent;
	public GameObject Marii;

	public MariiScript mariiScript;

	void Start()
	{
		audioDevice = GetComponent<AudioSource>();
		// The wait is 80 to 140 seconds and the active span is 60 to 120 seconds; Reset rolls from
		// the same ranges.
		waitTime = Random.Range(80f, 140f);
		ActiveTime = Random.Range(60f, 120f);
		EventStarting = 3f;
		EventBoxDelay = 5f;
	}

	void Update()
	{
		if (waitTime > 0f && !CallingMariiEventActive && !MelanieDayOffEvent.MelanieDayOffEventActive && !FogEvent.FogEventActive && !MovingDoorBroke.MovingDoorBrokeEventActive && !LoskySilentRulerEvent.LoskySilentRulerEventActive && !PowerOutageEvent.PowerOutageEventActive && !BonusTimeEvent.BonusTimeEventActive && !LaserDoorEvent.LaserDoorEventActive && !FloodEvent.FloodEventActive && !VendingMachineChangeEvent.vendingMachineChangeEventActive && !PartyEvent.PartyEventActive && !LockdownEvent.LockdownEventActive && !HideAndSeekEvent.HideAndSeekEventActive && !OutOfOrderEvent.OutOfOrderEventActive)
		{
			waitTime -= Time.deltaTime;
		}
		// Runs once per cycle, because setting CallingMariiEventActive stops both the wait
		// countdown and a second bell.
		if (waitTime <= 0f && !CallingMariiEventActive)
		{
			CallingMariiEventActive = true;
			audioDevice.PlayOneShot(EventBell); // ベル再生
		}
		if (CallingMariiEventActive && EventStarting > 0f)
		{EventStarting -= Time.deltaTime;}
		// started guards EventStart so that it fires only on the frame the lead-in runs out.
		if (CallingMariiEventActive && EventStarting <= 0f && !started)
		{
			started = true;
			EventStart();
		}
		// The event box shows for the first 5 seconds after the lead-in; this is counted alongside
		// ActiveTime, not before it.
		if (CallingMariiEventActive && EventStarting <= 0f && EventBoxDelay > 0f)
		{
			EventBox.SetActive(true);
			EventBoxDelay -= Time.deltaTime;
		}
		if (CallingMariiEventActive && EventStarting <= 0f && EventBoxDelay <= 0f)
		{
			EventBox.SetActive(false);
		}
		if (CallingMariiEventActive && EventStarting <= 0f && ActiveTime > 0f)
		{ActiveTime -= Time.deltaTime;}
		// Example: a 100 s wait, a 3 s lead-in and a 90 s active time mean Marii leaves about 193
		// s after the cycle began.
		if (CallingMariiEventActive && EventStarting <= 0f && ActiveTime <= 0f && started)
		{
			started = false;
			EventEnd();
		}

	}
	void LateUpdate()
	{
		// AudioSource playback does not follow Time.timeScale, so the source is paused here while
		// time is stopped and resumed once time runs again.
		if (audioDevice.isPlaying && Time.timeScale == 0)
		{// ポーズ
			audioDevice.Pause();
		}
		else if (Time.timeScale > 0)
		{
			audioDevice.UnPause();
		}
	}
	void EventStart()
	{
		// Marii is activated before the check, so that mariiScript can report itself active and
		// enabled when it sits on that object or under it.
		Marii.SetActive(true);
		if (mariiScript.isActiveAndEnabled)
		{ // イベント開始
			mariiScript.SpawnPoint();
		}
		Debug.Log("CallingMarii event begins.");
	}
	private void EventEnd()
	{
		Marii.SetActive(false);
		Debug.Log("CallingMarii event ends.");
		Reset();
	}
	void Reset()
	{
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
		PartyEvent.waitTime = Random.Range(80f, 140f);
		LockdownEvent.waitTime = Random.Range(80f, 140f);
		HideAndSeekEvent.waitTime = Random.Range(80f, 140f);
		OutOfOrderEvent.waitTime = Random.Range(80f, 140f);
		CallingMariiEventActive = false;
	}


}
