/*
 * Uses the same click test as the other buttons, then starts the corner hall's first or second
 * spin based on its AlreadySpin count.
 */
using UnityEngine;

public class ButtonRotoHallCorner : MonoBehaviour
{
	public Transform player;
	public RotoHallCornerScript RotoHall;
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
				if (this.RotoHall.Spinning == false && this.RotoHall.AlreadySpin == 0)
				{
					// Spin1 and Spin2 are coroutines started through RotoHall, so they belong to
					// that component rather than to this button.
					RotoHall.StartCoroutine(RotoHall.Spin1());
				}
				else if (this.RotoHall.Spinning == false && this.RotoHall.AlreadySpin == 1)
				{
					RotoHall.StartCoroutine(RotoHall.Spin2());
				}
			}
		}
	}
}
