/*
 * Counts down 140 seconds and then destroys itself. It closes once on the first trigger contact
 * with the player or with an object named "Gotta Sweep" or "1st Prize", playing the snap clip and
 * showing the Closed sprite.
 */
using UnityEngine;

public class BeartrapScript : MonoBehaviour
{
	public float lifeSpan;
	public bool Activated;
	public Sprite Closed;
	public SpriteRenderer spriteImage;

	public PlayerScript player;

	public AudioSource audioDevice;
	public AudioClip aud_BearTrap;


	// Start is called before the first frame update
	void Start()
    {
		audioDevice = GetComponent<AudioSource>();
		lifeSpan = 140f;
	}

    // Update is called once per frame
    void Update()
    {
		lifeSpan -= Time.deltaTime;

		if (lifeSpan < 0f)
		{
			Destroy(this.gameObject);
		}
	}

	/// <summary>
	/// Activated limits each branch to one run, because OnTriggerStay fires every physics step
	/// while a collider stays inside.
	/// </summary>
	void OnTriggerStay(Collider other)
    {
		if (other.tag == "Player" && Activated == false)
		{
			// With boots on, the trap still closes and snaps, but only without boots is the
			// player's BearTrapped called.
			if (this.player.BootsActive == true)
			{
				Activated = true;
				audioDevice.PlayOneShot(aud_BearTrap);
				spriteImage.sprite = Closed;
				
			} else if (this.player.BootsActive == false)
			{
				Activated = true;
				this.player.BearTrapped();
				audioDevice.PlayOneShot(aud_BearTrap);
				spriteImage.sprite = Closed;
				
			}
		} else if (other.transform.name == "Gotta Sweep" && Activated == false)
		{
			Activated = true;
			audioDevice.PlayOneShot(aud_BearTrap);
			spriteImage.sprite = Closed;

		} else if (other.transform.name == "1st Prize" && Activated == false)
		{
			Activated = true;
			audioDevice.PlayOneShot(aud_BearTrap);
			spriteImage.sprite = Closed;
		}
	}
}
