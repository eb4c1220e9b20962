/*
 * Runs a 60-second tracker. ActivateGPS starts the timer and plays a sound. Update counts the
 * timer down and plays the off sound once. FixedUpdate shows the character label objects while the
 * tracker is on and hides them all when it is off. Four labels also depend on their character's
 * own active flag.
 */
using UnityEngine;

public class GPSScript : MonoBehaviour {

	public float ActiveTimer;
	public bool Activated;

	public GameObject BaldiText;
	public GameObject PlaytimeText;
	public GameObject PrincipalText;
	public GameObject GottaSweepText;
	public GameObject ItsABullyText;
	public GameObject ArtsAndCrafterText;
	public GameObject FirstPrizeText;
	public GameObject TwoHeadedBaldiText;
	public GameObject MariiText;
	public GameObject GifttanyText;
	public GameObject SlenderBaldiText;
	public GameObject WilsonText;
	public GameObject PlandyText;
	public GameObject FancyGraphicsText;
	public GameObject CloudyCopterText;
	public GameObject CirnoText;
	public GameObject ShadowBaldiText;
	public GameObject MathChildText;
	public GameObject FrannieText;
	public GameObject DaveMicrobotText;
	public GameObject TheTestText;
	public GameObject HoneybunText;
	public GameObject BeepsterText;
	public GameObject EthanText;

	public BullyScript bully;
	public CloudyCopterScript cloudyCopter;
	public FancyGraphicsScript fancyGraphics;
	public EthanScript ethan;

	public AudioSource audioDevice;
	public AudioClip aud_activated;
	public AudioClip aud_deactivated;


	// Use this for initialization
	void Start () {
		audioDevice = GetComponent<AudioSource> ();
		Activated = false;
	}
	
	// Update is called once per frame
	void Update () {

		// Calling ActivateGPS again while it is running restarts the timer at 60 instead of adding
		// to it.
		if (ActiveTimer > 0 & Activated) {
			ActiveTimer -= 1 * Time.deltaTime;
		}

		// Clearing Activated here makes the deactivation sound play exactly once.
		if (ActiveTimer <= 0 & Activated) {
			audioDevice.PlayOneShot(aud_deactivated);
			Activated = false;
		}

	}

	/// <summary>
	/// Runs every physics step, so labels are set again continuously rather than once when the
	/// tracker toggles.
	/// </summary>
	void FixedUpdate() {
		
		if (Activated) {
			BaldiText.SetActive (true);
			PlaytimeText.SetActive (true);
			PrincipalText.SetActive (true);
			GottaSweepText.SetActive (true);
			// While the bully component is disabled or inactive, its label is left in its current
			// state, which the inactive branch below sets to hidden.
			if (bully.isActiveAndEnabled) {
				if (bully.active) {
					ItsABullyText.SetActive (true);
				} else {
					ItsABullyText.SetActive (false);
				}
			}
			ArtsAndCrafterText.SetActive (true);
			FirstPrizeText.SetActive (true);
			TwoHeadedBaldiText.SetActive (true);
			MariiText.SetActive (true);
			GifttanyText.SetActive (true);
			SlenderBaldiText.SetActive (true);
			WilsonText.SetActive (true);
			PlandyText.SetActive (true);
			// This label follows the active flag directly, with no isActiveAndEnabled check,
			// unlike the bully, copter and Ethan labels.
			if (fancyGraphics.active) {
				FancyGraphicsText.SetActive (true);
			} else {
				FancyGraphicsText.SetActive (false);
			}
			if (cloudyCopter.isActiveAndEnabled) {
				if (cloudyCopter.active) {
					CloudyCopterText.SetActive (true);
				} else {
					CloudyCopterText.SetActive (false);
				}
			}
			CirnoText.SetActive (true);
			ShadowBaldiText.SetActive (true);
			MathChildText.SetActive (true);
			FrannieText.SetActive (true);
			DaveMicrobotText.SetActive (true);
			TheTestText.SetActive (true);
			HoneybunText.SetActive (true);
			BeepsterText.SetActive (true);
			// Same pattern as the bully label: no change while the component is disabled or
			// inactive.
			if (ethan.isActiveAndEnabled) {
				if (ethan.active) {
					EthanText.SetActive (true);
				} else {
					EthanText.SetActive (false);
				}
			}
		} else if (!Activated) {
			// Hides every label, including the four conditional ones, whenever the tracker is off.
			BaldiText.SetActive (false);
			PlaytimeText.SetActive (false);
			PrincipalText.SetActive (false);
			GottaSweepText.SetActive (false);
			ItsABullyText.SetActive (false);
			ArtsAndCrafterText.SetActive (false);
			FirstPrizeText.SetActive (false);
			TwoHeadedBaldiText.SetActive (false);
			MariiText.SetActive (false);
			GifttanyText.SetActive (false);
			SlenderBaldiText.SetActive (false);
			WilsonText.SetActive (false);
			PlandyText.SetActive (false);
			FancyGraphicsText.SetActive (false);
			CloudyCopterText.SetActive (false);
			CirnoText.SetActive (false);
			ShadowBaldiText.SetActive (false);
			MathChildText.SetActive (false);
			FrannieText.SetActive (false);
			DaveMicrobotText.SetActive (false);
			TheTestText.SetActive (false);
			HoneybunText.SetActive (false);
			BeepsterText.SetActive (false);
			EthanText.SetActive (false);
		}

	}

	public void ActivateGPS () {
		Activated = true;
		ActiveTimer = 60f;
		audioDevice.PlayOneShot (aud_activated);
	}

}
