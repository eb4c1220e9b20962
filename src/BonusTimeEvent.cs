/*
 * Runs a bonus round after a random 80 to 140 second wait, which counts down only while none of
 * the thirteen linked events is active. When the wait ends it rings the bell and waits 3 seconds.
 * It then turns on the 31 quarter objects, loops one of four music clips for 60 to 120 seconds and
 * shows EventBox for the first 5 seconds. At the end it hides the quarters, stops the music and
 * re-rolls its own timers and the wait of every linked event. Update moves through these phases
 * using only the timers, BonusTimeEventActive and started.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class BonusTimeEvent : MonoBehaviour
{
	/// <summary>
	/// These are the seconds left until the bell, counted only while this event and all linked
	/// events are inactive.
	/// </summary>
	public float waitTime;
	public bool BonusTimeEventActive;
	/// <summary>
	/// This is the length of the round, drawn in Start and again in Reset. It only counts down
	/// after the 3-second lead-in.
	/// </summary>
	public float ActiveTime;
	/// <summary>
	/// This is the lead-in between the bell and the start of the round.
	/// </summary>
	public float EventStarting;
	/// <summary>
	/// This is how long EventBox stays shown once the round starts.
	/// </summary>
	public float EventBoxDelay;

	/// <summary>
	/// This flag limits EventStart and EventEnd to one call each per round. It is set when the
	/// round starts and cleared when it ends.
	/// </summary>
	public bool started;

	public GameObject EventBox;

	public AudioSource audioDevice;
	public AudioClip EventBell;

	public GameObject BonusQuarter1;
	public GameObject BonusQuarter2;
	public GameObject BonusQuarter3;
	public GameObject BonusQuarter4;
	public GameObject BonusQuarter5;
	public GameObject BonusQuarter6;
	public GameObject BonusQuarter7;
	public GameObject BonusQuarter8;
	public GameObject BonusQuarter9;
	public GameObject BonusQuarter10;
	public GameObject BonusQuarter11;
	public GameObject BonusQuarter12;
	public GameObject BonusQuarter13;
	public GameObject BonusQuarter14;
	public GameObject BonusQuarter15;
	public GameObject BonusQuarter16;
	public GameObject BonusQuarter17;
	public GameObject BonusQuarter18;
	public GameObject BonusQuarter19;
	public GameObject BonusQuarter20;
	public GameObject BonusQuarter21;
	public GameObject BonusQuarter22;
	public GameObject BonusQuarter23;
	public GameObject BonusQuarter24;
	public GameObject BonusQuarter25;
	public GameObject BonusQuarter26;
	public GameObject BonusQuarter27;
	public GameObject BonusQuarter28;
	public GameObject BonusQuarter29;
	public GameObject BonusQuarter30;
	public GameObject BonusQuarter31;

	public FogEvent FogEvent;
	public MelanieDayOffEvent MelanieDayOffEvent;
	public MovingDoorBroke MovingDoorBroke;
	public PowerOutageEvent PowerOutageEvent;
	public LoskySilentRulerEvent LoskySilentRulerEvent;
	public LaserDoorEvent LaserDoorEvent;
	public FloodEvent FloodEvent;
	public VendingMachineChangeEvent VendingMachineChangeEvent;
	public PartyEvent PartyEvent;
	public CallingMariiEvent CallingMariiEvent;
	public LockdownEvent LockdownEvent;
	public HideAndSeekEvent HideAndSeekEvent;
	public OutOfOrderEvent OutOfOrderEvent;

	/// <summary>
	/// BonusStarts reads indices 0 to 3, so all four entries need a clip.
	/// </summary>
	public AudioClip[] EventMusic = new AudioClip[4]; // creates music for each time

	void Start()
    {
		audioDevice = GetComponent<AudioSource>();

		// Random.Range on floats includes both ends, so the first wait lies anywhere from 80 to
		// 140 seconds.
		waitTime = UnityEngine.Random.Range(80f, 140f);
		ActiveTime = UnityEngine.Random.Range(60f, 120f);
		EventStarting = 3f;
		EventBoxDelay = 5f;
	}

    void Update()
    {
		// While any linked event is running the wait holds still, so this round can never start
		// during another event.
		if (waitTime > 0f && BonusTimeEventActive == false && MelanieDayOffEvent.MelanieDayOffEventActive == false && FogEvent.FogEventActive == false && MovingDoorBroke.MovingDoorBrokeEventActive == false && PowerOutageEvent.PowerOutageEventActive == false && LoskySilentRulerEvent.LoskySilentRulerEventActive == false && LaserDoorEvent.LaserDoorEventActive == false && FloodEvent.FloodEventActive == false && VendingMachineChangeEvent.vendingMachineChangeEventActive == false && PartyEvent.PartyEventActive == false && CallingMariiEvent.CallingMariiEventActive == false && LockdownEvent.LockdownEventActive == false && HideAndSeekEvent.HideAndSeekEventActive == false && OutOfOrderEvent.OutOfOrderEventActive == false)
		{
			waitTime -= Time.deltaTime;
		}

		// BonusTimeEventActive stays true until Reset, so the bell rings only once per round.
		if (waitTime <= 0 && BonusTimeEventActive == false)
		{
			BonusTimeEventActive = true;
			audioDevice.PlayOneShot(EventBell);
		}

		if (BonusTimeEventActive && EventStarting > 0f)
		{
			EventStarting -= Time.deltaTime;
		}

		// This runs on the first frame after the lead-in ends.
		if (BonusTimeEventActive && EventStarting <= 0f && !started)
		{
			started = true;
			EventStart();
		}

		// EventBox is set active every frame of its 5 seconds, and the next check then hides it
		// every frame until the round ends.
		if (BonusTimeEventActive && EventStarting <= 0f && EventBoxDelay > 0f)
		{
			EventBox.SetActive(true);
			EventBoxDelay -= Time.deltaTime;
		}

		if (BonusTimeEventActive && EventStarting <= 0f && EventBoxDelay <= 0f)
		{
			EventBox.SetActive(false);
		}

		// ActiveTime starts counting in the same frame EventStart runs, so the music plays for the
		// drawn time.
		if (BonusTimeEventActive && EventStarting <= 0f && ActiveTime > 0f)
		{
			ActiveTime -= Time.deltaTime;
		}

		// After EventEnd, Reset clears BonusTimeEventActive, which turns off all of these phase
		// checks until the next bell.
		if (BonusTimeEventActive && EventStarting <= 0f && ActiveTime <= 0f && started)
		{
			started = false;
			EventEnd();
		}
	}

	void LateUpdate()
	{
		// Runs in LateUpdate, every frame even while timeScale is 0, so the music pauses with the
		// game and resumes with it.
		if (audioDevice.isPlaying && Time.timeScale == 0)
		{
			audioDevice.Pause();
		}
		else if (Time.timeScale > 0)
		{
			audioDevice.UnPause();
		}
	}

    /// <summary>
    /// This has no yield before the end, so all of its work happens within the StartCoroutine call
    /// in one frame.
    /// </summary>
    IEnumerator BonusStarts()
    {
        // Rounding a uniform value in 0 to 3 makes clips 1 and 2 twice as likely as 0 and 3. For
        // example, 0.4 rounds to 0, 1.4 to 1 and 2.6 to 3.
        int c = Mathf.RoundToInt(UnityEngine.Random.Range(0f, 3f)); // distribuating music along 4 different times
        audioDevice.clip = EventMusic[c];
        audioDevice.loop = true;
        audioDevice.Play();
        BonusQuarter1.SetActive(true);
        BonusQuarter2.SetActive(true);
        BonusQuarter3.SetActive(true);
        BonusQuarter4.SetActive(true);
        BonusQuarter5.SetActive(true);
        BonusQuarter6.SetActive(true);
        BonusQuarter7.SetActive(true);
        BonusQuarter8.SetActive(true);
        BonusQuarter9.SetActive(true);
        BonusQuarter10.SetActive(true);
        BonusQuarter11.SetActive(true);
        BonusQuarter12.SetActive(true);
        BonusQuarter13.SetActive(true);
        BonusQuarter14.SetActive(true);
        BonusQuarter15.SetActive(true);
        BonusQuarter16.SetActive(true);
        BonusQuarter17.SetActive(true);
        BonusQuarter18.SetActive(true);
        BonusQuarter19.SetActive(true);
        BonusQuarter20.SetActive(true);
        BonusQuarter21.SetActive(true);
        BonusQuarter22.SetActive(true);
        BonusQuarter23.SetActive(true);
        BonusQuarter24.SetActive(true);
        BonusQuarter25.SetActive(true);
        BonusQuarter26.SetActive(true);
        BonusQuarter27.SetActive(true);
        BonusQuarter28.SetActive(true);
        BonusQuarter29.SetActive(true);
        BonusQuarter30.SetActive(true);
        BonusQuarter31.SetActive(true);

        yield break;
    }

    /// <summary>
    /// Like BonusStarts, this finishes at once, so the quarters are hidden and the music stopped
    /// before Reset runs.
    /// </summary>
    IEnumerator BonusEnds()
    {
        BonusQuarter1.SetActive(false);
        BonusQuarter2.SetActive(false);
        BonusQuarter3.SetActive(false);
        BonusQuarter4.SetActive(false);
        BonusQuarter5.SetActive(false);
        BonusQuarter6.SetActive(false);
        BonusQuarter7.SetActive(false);
        BonusQuarter8.SetActive(false);
        BonusQuarter9.SetActive(false);
        BonusQuarter10.SetActive(false);
        BonusQuarter11.SetActive(false);
        BonusQuarter12.SetActive(false);
        BonusQuarter13.SetActive(false);
        BonusQuarter14.SetActive(false);
        BonusQuarter15.SetActive(false);
        BonusQuarter16.SetActive(false);
        BonusQuarter17.SetActive(false);
        BonusQuarter18.SetActive(false);
        BonusQuarter19.SetActive(false);
        BonusQuarter20.SetActive(false);
        BonusQuarter21.SetActive(false);
        BonusQuarter22.SetActive(false);
        BonusQuarter23.SetActive(false);
        BonusQuarter24.SetActive(false);
        BonusQuarter25.SetActive(false);
        BonusQuarter26.SetActive(false);
        BonusQuarter27.SetActive(false);
        BonusQuarter28.SetActive(false);
        BonusQuarter29.SetActive(false);
        BonusQuarter30.SetActive(false);
        BonusQuarter31.SetActive(false);
        audioDevice.loop = false;
        audioDevice.Stop();
        yield break;
    }

    void EventStart()
    {
        StartCoroutine(BonusStarts());
        Debug.Log("BonusTime event begins.");
    }

    void EventEnd()
    {
        StartCoroutine(BonusEnds());
        Debug.Log("BonusTime event ends.");
        Reset();
    }

    /// <summary>
    /// This rewinds the lead-in, box and round timers, draws new wait and round times, and gives
    /// each linked event a fresh 80 to 140 second wait. Clearing BonusTimeEventActive last lets the
    /// wait countdown resume on the next Update.
    /// </summary>
    void Reset()
    {
        waitTime = UnityEngine.Random.Range(80f, 140f);
        ActiveTime = UnityEngine.Random.Range(60f, 120f);
        EventStarting = 3f;
        EventBoxDelay = 5f;
        FogEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        MelanieDayOffEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        MovingDoorBroke.waitTime = UnityEngine.Random.Range(80f, 140f);
        PowerOutageEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        LoskySilentRulerEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        LaserDoorEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        FloodEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        VendingMachineChangeEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        PartyEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        CallingMariiEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        LockdownEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        HideAndSeekEvent.waitTime = UnityEngine.Random.Range(80f, 140f);
        OutOfOrderEvent.waitTime = UnityEngine.Random.Range(80f, 140f);

        BonusTimeEventActive = false;
    }
}
