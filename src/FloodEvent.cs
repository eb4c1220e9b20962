/*
 * Runs a timed flood event. Its countdown only runs while none of the listed events is active;
 * when it ends a bell rings. After a 3-second lead-in the flood rises with an intro clip that
 * gives way to a looping clip, and an event box shows for 5 seconds. Once the random active time
 * runs out the flood drains with an outro, and the object is hidden 5 seconds later. Reset
 * re-rolls this event's timers and every listed event's wait time.
 */
using UnityEngine;
using UnityEngine.AI;

public class FloodEvent : MonoBehaviour {

	public float waitTime;
	public bool FloodEventActive;
	public float ActiveTime;
	public float EventStarting;
	public float EventBoxDelay;
	public bool started;
	public float FloodDisappearDelay;
	public bool FloodDrained;
	public GameObject EventBox;

	public GameObject Flood;
	public Animator Flooded;
	
	public AudioSource audioDevice;
	public AudioClip EventBell;
	public AudioClip FloodIntro;
	public AudioClip FloodLoop;
	public AudioClip FloodOutro;
	
	public FogEvent FogEvent;
	public MelanieDayOffEvent MelanieDayOffEvent;
	public MovingDoorBroke MovingDoorBroke;
	public PowerOutageEvent PowerOutageEvent;
	public LoskySilentRulerEvent LoskySilentRulerEvent;
	public BonusTimeEvent BonusTimeEvent;
	public LaserDoorEvent LaserDoorEvent;
	public VendingMachineChangeEvent VendingMachineChangeEvent;
	public PartyEvent PartyEvent;
	public CallingMariiEvent CallingMariiEvent;
	public LockdownEvent LockdownEvent;
	public HideAndSeekEvent HideAndSeekEvent;
	public OutOfOrderEvent OutOfOrderEvent;

	// Use this for initialization
	void Start () {
		audioDevice = GetComponent<AudioSource> ();
		// The wait is 80 to 140 seconds, and the flood lasts 60 to 120 seconds once it begins.
		waitTime = Random.Range (80f, 140f);
		ActiveTime = Random.Range (60f, 120f);
		FloodDrained = false;
		// EventStart overwrites this with 5 before it is ever read, because it only counts down
		// while FloodDrained is set, which happens only in EventEnd.
		FloodDisappearDelay = 4f;
		EventStarting = 3f;
		EventBoxDelay = 5f;
	}
	
	// Update is called once per frame
	void Update () {

		// The non-short-circuit & reads every event reference each frame, so each one must be
		// assigned in the scene or this line throws.
		if (waitTime > 0 & !FloodEventActive & !this.MelanieDayOffEvent.MelanieDayOffEventActive & !this.FogEvent.FogEventActive & !this.PowerOutageEvent.PowerOutageEventActive & !this.LoskySilentRulerEvent.LoskySilentRulerEventActive & !this.MovingDoorBroke.MovingDoorBrokeEventActive & !this.BonusTimeEvent.BonusTimeEventActive & !this.LaserDoorEvent.LaserDoorEventActive  & !this.VendingMachineChangeEvent.vendingMachineChangeEventActive & !this.PartyEvent.PartyEventActive & !this.CallingMariiEvent.CallingMariiEventActive & !this.LockdownEvent.LockdownEventActive & !this.HideAndSeekEvent.HideAndSeekEventActive & !this.OutOfOrderEvent.OutOfOrderEventActive) {
			waitTime -= Time.deltaTime;
		}

		// Fires once per event, because FloodEventActive then blocks this branch until Reset
		// clears it.
		if (waitTime <= 0f & !FloodEventActive) {
			FloodEventActive = true;
			audioDevice.PlayOneShot (EventBell);
		}

		if (FloodEventActive & EventStarting > 0) {
			EventStarting -= Time.deltaTime;
		}

		// The started flag makes EventStart run exactly once, on the first frame the 3-second
		// lead-in reaches zero.
		if (FloodEventActive & EventStarting <= 0 & !started) {
			started = true;
			EventStart ();
		} 

		if (FloodEventActive & EventStarting <= 0f & EventBoxDelay > 0) {
			EventBox.SetActive (true);
			EventBoxDelay -= Time.deltaTime;
		} 

		if (FloodEventActive & EventStarting <= 0f & EventBoxDelay <= 0) {
			EventBox.SetActive (false);
		}

		if (FloodEventActive & EventStarting <= 0f & ActiveTime > 0f) { 
			ActiveTime -= Time.deltaTime;
		}

		// Also requires started so EventEnd runs once; clearing started stops the loop branch
		// below from replacing the outro clip.
		if (FloodEventActive & EventStarting <= 0f & ActiveTime <= 0 & started) {
			started = false;
			EventEnd ();
		}

		// While the event runs and nothing is playing (the intro has ended), starts the looping
		// clip; this is skipped while AudioListener is paused.
		if (started && !audioDevice.isPlaying && !AudioListener.pause) {
			audioDevice.clip = FloodLoop;
			audioDevice.loop = true;
			audioDevice.Play ();
		}

		if (FloodDisappearDelay > 0 & FloodDrained) {
			FloodDisappearDelay -= Time.deltaTime;
		}

		// Hides the flood object once the drain delay runs out; clearing FloodDrained keeps this
		// from repeating.
		if (FloodDisappearDelay <= 0 & FloodDrained) {
			Flood.SetActive (false);
			FloodDrained = false;
		}

	}

	void LateUpdate() {
		//Audio Pausing
		if (audioDevice.isPlaying && Time.timeScale == 0f) {
			audioDevice.Pause ();
		} else if (Time.timeScale > 0f) {
			audioDevice.UnPause ();
		}
	}

	void EventStart () {
		FloodDisappearDelay = 5f;
		audioDevice.clip = FloodIntro;
		audioDevice.loop = false;
		audioDevice.Play ();
		Flood.SetActive (true);
		Flooded.SetTrigger ("FloodRise");
		Debug.Log ("Flood event begins.");
	}

	void EventEnd () {
		audioDevice.clip = FloodOutro;
		audioDevice.loop = false;
		audioDevice.Play ();
		Flooded.SetTrigger ("FloodDrain");
		FloodDrained = true;
		Debug.Log ("Flood event ends.");
		Reset ();
	}

	/// <summary>
	/// Giving every other event a fresh 80 to 140 second wait means none can start in the first 80
	/// seconds of countdown after this one.
	/// </summary>
	void Reset () {
		waitTime = Random.Range (80f, 140f);
		ActiveTime = Random.Range (60f, 120f);
		EventStarting = 3f;
		EventBoxDelay = 5f;
		this.FogEvent.waitTime = Random.Range (80f, 140f);
		this.MelanieDayOffEvent.waitTime = Random.Range (80f, 140f);
		this.MovingDoorBroke.waitTime = Random.Range (80f, 140f);
		this.PowerOutageEvent.waitTime = Random.Range (80f, 140f);
		this.LoskySilentRulerEvent.waitTime = Random.Range (80f, 140f);
		this.BonusTimeEvent.waitTime = Random.Range (80f, 140f);
		this.LaserDoorEvent.waitTime = Random.Range (80f, 140f);
		this.VendingMachineChangeEvent.waitTime = Random.Range (80f, 140f);
		this.PartyEvent.waitTime = Random.Range (80f, 140f);
		this.CallingMariiEvent.waitTime = Random.Range (80f, 140f);
		this.LockdownEvent.waitTime = Random.Range (80f, 140f);
		this.HideAndSeekEvent.waitTime = Random.Range (80f, 140f);
		this.OutOfOrderEvent.waitTime = Random.Range (80f, 140f);
		FloodEventActive = false;
	}
}
