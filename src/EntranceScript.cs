/*
 * Closes the exit when Lower is called, by sinking the exit triggers 10 units, enabling the
 * barrier, and playing the gate and elevator close animations and sound; Raise lifts this object
 * 10 units.
 */
using UnityEngine;

public class EntranceScript : MonoBehaviour {

	public GameControllerScript gc;
	public GameObject Barrier;
	public GameObject NearExitTrigger;
	public GameObject ExitTrigger;
	public Animator Gate;
	public Animator Elevate;
	public ElevateScript ElevateSound;
	public AudioSource audioDevice;
	public AudioClip aud_GateClose;

	// Use this for initialization
	public void Start () {
		// Replaces any inspector-assigned AudioSource with the one on this object.
		audioDevice = GetComponent<AudioSource>();
	}
	
	public void Lower() {
		NearExitTrigger.transform.position += new Vector3(0,-10,0);
		ExitTrigger.transform.position += new Vector3(0,-10,0);
		Barrier.SetActive(true);
		Gate.SetTrigger("Close");
		Elevate.SetTrigger("ElvClose");
		ElevateSound.ElvClose();
		audioDevice.PlayOneShot(aud_GateClose);
	}
	public void Raise() {
		transform.position += new Vector3(0,10,0);
	}
}
