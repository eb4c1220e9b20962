/*
 * Uses the same click test as ButtonBeepster: a hit on "Button" with the player within 15 units
 * plays the press animation and click, then calls ConveyorTurn on the linked controller.
 */
using UnityEngine;

public class ButtonConveyor : MonoBehaviour
{
	public Transform player;
	public ConveyorBeltControllerScript cbc;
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
				cbc.ConveyorTurn();
			}
		}
	}
}
