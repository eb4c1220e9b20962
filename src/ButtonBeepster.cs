/*
 * On a left click while unpaused, casts a ray from the mouse. If it hits an object named "Button"
 * and the player is within 15 units of this object, it plays the press animation and click.
 */
using UnityEngine;

public class ButtonBeepster : MonoBehaviour
{
	public Transform player;
	public BeepsterScript Beepster;
	public Animator Button;

	public AudioClip aud_ButtonClick;
	public AudioSource audioDevice;

	void Start()
    {
		audioDevice = GetComponent<AudioSource>();
	}

    void Update()
    {
		if (Input.GetMouseButtonDown(0) && Time.timeScale != 0)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit raycastHit;
			if (Physics.Raycast(ray, out raycastHit) && raycastHit.transform.name == "Button" && Vector3.Distance(player.position, this.transform.position) < 15)
			{
				Button.SetTrigger("Pressed");
				audioDevice.PlayOneShot(aud_ButtonClick);
				// The Beepster is reset only while it is active and not yet Angry, so once angry
				// it cannot be reset by a press.
				if (Beepster.isActiveAndEnabled == true && Beepster.Angry == false)
				{
					Beepster.Reset();
				}
			}
		}
	}
}
