/*
 * Runs a timed fog event. Its countdown only runs while none of the listed events is active; when
 * it ends a bell rings. After a 3-second lead-in, fog fades in over about 2 seconds and music
 * loops, and an event box shows for 5 seconds. After the random active time the fog fades out and
 * the music stops. Reset re-rolls this event's timers and every listed event's wait time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FogEvent : MonoBehaviour {

	/// <summary>
	/// Colour given to RenderSettings fog when the fade-in starts.
	/// </summary>
	[SerializeField]
	private Color fogColor = Color.white;

	/// <summary>
	/// Target density; at fogSpeed 0.025 per second, the fade from 0 to 0.05 takes about 2 seconds
	/// each way.
	/// </summary>
	private const float fogDensity = 0.05f;
	private const float fogSpeed = 0.025f;

	public float waitTime;
	public bool FogEventActive;
	public float ActiveTime;
	public float EventStarting;
	public float EventBoxDelay;
	public bool started;
	public GameObject EventBox;
	
	public AudioSource audioDevice;
	public AudioClip EventBell;
	
	public MelanieDayOffEvent MelanieDayOff;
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
	public TheTestScript TheTest;

	[SerializeField] public AudioSource audMan;
	[SerializeField] public AudioClip music;

	// Use this for initialization
	void Start () {
		audioDevice = GetComponent<AudioSource> ();
		// Both fields get the same AudioSource component, so the bell and the looping music share
		// one source.
		audMan = GetComponent<AudioSource> ();
		waitTime = Random.Range (80f, 140f);
		ActiveTime = Random.Range (60f, 120f);
		EventStarting = 3f;
		EventBoxDelay = 5f;
	}
	
	// Update is called once per frame
	void Update () {

		// The countdown pauses while any listed event is active, and every listed reference must
		// be assigned or this line throws.
		if (waitTime > 0f & !FogEventActive & !MelanieDayOff.MelanieDayOffEventActive & !this.MovingDoorBroke.MovingDoorBrokeEventActive & !this.PowerOutageEvent.PowerOutageEventActive & !this.LoskySilentRulerEvent.LoskySilentRulerEventActive & !this.BonusTimeEvent.BonusTimeEventActive & !this.LaserDoorEvent.LaserDoorEventActive & !this.FloodEvent.FloodEventActive & !this.VendingMachineChangeEvent.vendingMachineChangeEventActive & !this.PartyEvent.PartyEventActive & !this.CallingMariiEvent.CallingMariiEventActive & !this.LockdownEvent.LockdownEventActive & !this.HideAndSeekEvent.HideAndSeekEventActive & !this.OutOfOrderEvent.OutOfOrderEventActive) {
			waitTime -= Time.deltaTime;
		}

		if (waitTime <= 0f & !FogEventActive) {
			FogEventActive = true;
			audioDevice.PlayOneShot (EventBell);
		}

		if (FogEventActive & EventStarting > 0) {
			EventStarting -= Time.deltaTime;
		}

		// The started flag makes fog and music begin only once, after the 3-second lead-in that
		// follows the bell.
		if (FogEventActive & EventStarting <= 0 & !started) {
			started = true;
			EventStart ();
		} 

		if (FogEventActive & EventStarting <= 0f & EventBoxDelay > 0) {
			EventBox.SetActive (true);
			EventBoxDelay -= Time.deltaTime;
		} 

		if (FogEventActive & EventStarting <= 0f & EventBoxDelay <= 0) {
			EventBox.SetActive (false);
		}

		if (FogEventActive & EventStarting <= 0f & ActiveTime > 0f) { 
			ActiveTime -= Time.deltaTime;
		}

		if (FogEventActive & EventStarting <= 0f & ActiveTime <= 0 & started) {
			started = false;
			EventEnd ();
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

	/// <summary>
	/// Turns fog on at density 0 and raises it each frame until it reaches the target or TheTest
	/// reports Blinded. Either way, the density is then set exactly to the target.
	/// </summary>
	private IEnumerator FadeOnFog() {
		
		RenderSettings.fogColor = fogColor;
		RenderSettings.fogDensity = 0f;
		RenderSettings.fog = true;

		while(RenderSettings.fogDensity < fogDensity & !TheTest.Blinded) {
			RenderSettings.fogDensity += fogSpeed * Time.deltaTime;
			yield return null;
		}

		RenderSettings.fogDensity = fogDensity;

	}

	/// <summary>
	/// Lowers the density the same way, then switches fog off; if Blinded mid-fade, the density
	/// jumps straight to 0.
	/// </summary>
	private IEnumerator FadeOffFog() {
		
		RenderSettings.fogDensity = fogDensity;
		
		while(RenderSettings.fogDensity > 0f & !TheTest.Blinded) {
			RenderSettings.fogDensity -= fogSpeed * Time.deltaTime;
			yield return null;
		}

		RenderSettings.fogDensity = 0f;
		RenderSettings.fog = false;
	
	}

	void EventStart () {
		// When Blinded at the start, fog is not turned on at all for this event.
		if (!TheTest.Blinded) {
			StartCoroutine (FadeOnFog ());
		}
		// Setting the clip on the shared source replaces whatever it held; EventEnd stops this
		// music.
		audMan.clip = music;
		audMan.loop = true;
		audMan.Play ();
		Debug.Log ("Fog event begins.");
	}

	void EventEnd () {
		// When Blinded at the end, the fog settings are left as they are.
		if (!TheTest.Blinded) {
			StartCoroutine (FadeOffFog ());
		}
		audMan.loop = false;
		audMan.Stop ();
		Debug.Log ("Fog event ends.");
		Reset ();
	}

	/// <summary>
	/// Clears the active flag last, so the countdown can resume on later frames with the new
	/// values.
	/// </summary>
	void Reset () {
		waitTime = Random.Range (80f, 140f);
		ActiveTime = Random.Range (60f, 120f);
		EventStarting = 3f;
		EventBoxDelay = 5f;
		MelanieDayOff.waitTime = Random.Range (80f, 140f);
		this.MovingDoorBroke.waitTime = Random.Range (80f, 140f);
		this.PowerOutageEvent.waitTime = Random.Range (80f, 140f);
		this.LoskySilentRulerEvent.waitTime = Random.Range (80f, 140f);
		this.BonusTimeEvent.waitTime = Random.Range (80f, 140f);
		this.LaserDoorEvent.waitTime = Random.Range (80f, 140f);
		this.FloodEvent.waitTime = Random.Range (80f, 140f);
		this.VendingMachineChangeEvent.waitTime = Random.Range (80f, 140f);
		this.PartyEvent.waitTime = Random.Range (80f, 140f);
		this.CallingMariiEvent.waitTime = Random.Range (80f, 140f);
		this.LockdownEvent.waitTime = Random.Range (80f, 140f);
		this.HideAndSeekEvent.waitTime = Random.Range (80f, 140f);
		this.OutOfOrderEvent.waitTime = Random.Range (80f, 140f);
		FogEventActive = false;
	}
}
