/*
 * Uses the same click test as the other buttons, then flips the linked green laser door between
 * deactivated and activated.
 */
using UnityEngine;

public class ButtonGreenLaser : MonoBehaviour
{
	public Transform player;
	public GreenLaserDoorScript GreenLaserDoor;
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
				// Presses while the door's LaserToggleTimer is above zero still animate and click
				// but leave the laser as it is.
				if (GreenLaserDoor.LaserToggleTimer <= 0f)
				{
					if (!GreenLaserDoor.LaserDeactivated)
					{
						GreenLaserDoor.LaserDeactivatedByButtons();
					} else if (GreenLaserDoor.LaserDeactivated)
					{
						GreenLaserDoor.LaserActivatedByButtons();
					}
				}
			}
		}
	}
}
