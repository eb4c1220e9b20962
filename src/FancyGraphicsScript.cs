/*
 * Places a pickup at a random spawn point at least 20 units from the player. When the player
 * touches it, it grants a random item if an item slot is free and plays a sound either way, then
 * hides itself. The public active flag is set by Activate and cleared by Reset.
 */
using UnityEngine;

public class FancyGraphicsScript : MonoBehaviour {

	public Transform player;

	public GameControllerScript gc;

	public Transform wanderTarget;
	public AILocationSelectorScript wanderer;

	public bool active;
	AudioSource audioDevice;
	public AudioClip aud_Found;
	public AudioClip aud_FoundNoReward;

	// Use this for initialization
	void Start () {
		audioDevice = GetComponent<AudioSource> ();
	}

	public void Activate () {
		wanderer.FancyGraphicsSpawnpoint ();
		transform.position = wanderTarget.position + new Vector3 (0, 2.5f, 0);
		// Re-rolls the spawn point until the spot is 20 or more units from the player; the loop
		// only ends once such a spot is found.
		while ((transform.position - player.position).magnitude < 20) {
			wanderer.FancyGraphicsSpawnpoint ();
			transform.position = wanderTarget.position + new Vector3 (0, 2.5f, 0);
		}
		active = true;
	}

	private void OnTriggerEnter(Collider other) {
		if(other.transform.tag == "Player") {
			if (gc.item[0] == 0 || gc.item [1] == 0 || gc.item [2] == 0 || gc.item [3] == 0 || gc.item [4] == 0) {
				// Rounding a float from 1 to 29 yields item numbers 1 through 29, with the two end
				// values half as likely as the rest.
				int randomItem = Mathf.RoundToInt (Random.Range (1f, 29f));
				gc.CollectItem (randomItem);
				audioDevice.PlayOneShot (aud_Found);
				Reset ();
			} else {
				audioDevice.PlayOneShot (aud_FoundNoReward);
				Reset ();
			}
		}
	}

	public void Reset () {
		// Hides the pickup by sinking it 20 units instead of disabling the object, so a later
		// Activate can move it back into place.
		transform.position = transform.position - new Vector3 (0, 20, 0);
		active = false;
	}

}
