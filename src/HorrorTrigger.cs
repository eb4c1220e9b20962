/*
 * Plays a one-off scare when the object named "Player" enters this trigger volume. The scare is
 * chosen by the name of the GameObject this component sits on. Each branch sets its own H flag, so
 * it fires at most once until Start clears the flags again. The "HuhTrigger" branch also starts a
 * timer that Update counts down before hiding Filename2Object.
 */
using System.Xml.Schema;
using UnityEngine;
using UnityEngine.UI;

public class HorrorTrigger : MonoBehaviour
{
	public bool H1Triggered;
	public bool H2Triggered;
	public bool H3Triggered;
	public bool H4Triggered;
	public bool H5Triggered;
	public bool H6Triggered;

	public float FN2ObjectShowTimer;
	public GameObject Filename2Object;

	public Animator HallucinatedMessage;
	public Animator Filename2;
	private AudioSource audioDevice;

	public AudioClip aud_GlitchStatic;
	public AudioClip aud_Huh;
	public AudioClip aud_ElvSound;

    private void Start()
    {
		audioDevice = GetComponent<AudioSource>();
		// Every instance makes Filename2Object visible at start. It is hidden again only by an
		// instance whose H3Triggered has been set.
		Filename2Object.SetActive(true);
		H1Triggered = false;
		H2Triggered = false;
		H3Triggered = false;
		H4Triggered = false;
		H5Triggered = false;
		H6Triggered = false;
    }
    void Update()
	{
		// Both checks require H3Triggered, so the countdown stays idle until the HuhTrigger branch
		// arms it. The 2 s set there takes about 120 frames at 60 fps to reach zero. From then on
		// the object is deactivated every frame.
		if(FN2ObjectShowTimer > 0f & H3Triggered)
        {
			FN2ObjectShowTimer -= 1f * Time.deltaTime;
        }
		if (FN2ObjectShowTimer <= 0f & H3Triggered)
		{
			Filename2Object.SetActive(false);
		}
	}
	private void OnTriggerEnter(Collider other)
	{
		//Hallucinations
		if (other.name == "Player" & this.name == "Message1Trigger" & H1Triggered == false)
		{
			audioDevice.PlayOneShot(aud_GlitchStatic);
			HallucinatedMessage.SetTrigger("Message1");
			H1Triggered = true;
		}
			
		if (other.name == "Player" & this.name == "Message2Trigger" & H2Triggered == false)
		{
			audioDevice.PlayOneShot(aud_GlitchStatic);
			HallucinatedMessage.SetTrigger("Message2");
			H2Triggered = true;
		}
			
		if (other.name == "Player" & this.name == "HuhTrigger" & H3Triggered == false)
		{
			audioDevice.PlayOneShot(aud_Huh);
			Filename2.SetTrigger("Move");
			FN2ObjectShowTimer = 2f;
			H3Triggered = true;
		}
			
		if (other.name == "Player" & this.name == "Message3Trigger" & H4Triggered == false)
		{
			audioDevice.PlayOneShot(aud_GlitchStatic);
			HallucinatedMessage.SetTrigger("Message3");
			H4Triggered = true;
		}
			
		if (other.name == "Player" & this.name == "Message4Trigger" & H5Triggered == false)
		{
			audioDevice.PlayOneShot(aud_GlitchStatic);
			HallucinatedMessage.SetTrigger("Message4");
			H5Triggered = true;
		}
			
		if (other.name == "Player" & this.name == "ElevatorSoundTrigger" & H6Triggered == false)
		{
			audioDevice.PlayOneShot(aud_ElvSound);
			H6Triggered = true;
		}
	}
}
