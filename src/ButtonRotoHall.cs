/*
 * Uses the same click test as the other buttons, then starts the next rotation of the linked
 * RotoHall, chosen from its AlreadySpin count.
 */
using UnityEngine;

public class ButtonRotoHall : MonoBehaviour
{
	public Transform player;
	public RotoHallScript RotoHall;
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
				// AlreadySpin picks the spin: 0 runs Spin1 through 3 runs Spin4. A press while
				// Spinning, or with any other count, only animates and clicks.
				if (!this.RotoHall.Spinning && this.RotoHall.AlreadySpin == 0)
				{
					RotoHall.Spin1();
				} else if (!this.RotoHall.Spinning && this.RotoHall.AlreadySpin == 1)
				{
					RotoHall.Spin2();
				}
				else if (!this.RotoHall.Spinning && this.RotoHall.AlreadySpin == 2)
				{
					RotoHall.Spin3();
				}
				else if (!this.RotoHall.Spinning && this.RotoHall.AlreadySpin == 3)
				{
					RotoHall.Spin4();
				}
			}
		}
	}
}
