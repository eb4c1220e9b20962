/*
 * Moves a NavMesh wanderer that, when ready and touched by a player with a free item slot, either
 * gives a random item or shows an empty box. The outcome comes from a chance rolled beforehand. A
 * 30-second cooldown then follows, which only counts down while the player is over 100 units away.
 * It heads to a party stand during the party event, slows during the flood, and can be frozen by
 * Cirno or halted by TheTest.
 */
using UnityEngine;
using UnityEngine.AI;

public class GifttanyScript : MonoBehaviour {

	public float coolDown;
	public float giveCool;
	public float giveChance;
	public bool CanCollect;
	public bool EmptyBox;

	public bool Frozen;
	public float FrozenTimer;
	public GameObject icicles;
	public Transform Cirno;
	public CirnoScript cirnoScript;
	public TheTestScript TheTest;

	public AILocationSelectorScript wanderer;
	public Transform wanderTarget;
	public Transform player;
	
	private NavMeshAgent agent;

	public Transform GifttanyStandPlace;

	public SpriteRenderer spriteImage;
	public Sprite NoGift;
	public Sprite WithGift;
	public Sprite Sad;

	public AudioClip[] audGreeting = new AudioClip[2];
	public AudioSource audioDevice;
	public AudioClip audEmptyBox;
	public AudioClip audHumbling;
	public AudioSource quietAudioDevice;

	public FloodEvent FloodEvent;

	public PartyEvent PartyEvent;

	public GameControllerScript gc;
	// Use this for initialization
	void Start () {
		agent = GetComponent<NavMeshAgent> ();

		audioDevice = GetComponent<AudioSource> ();

		// Rolled in advance, so whether the next touch gives a gift is decided before the player
		// arrives.
		giveChance = Random.Range (0f, 100f);
		giveCool = 0;

		Wander ();
	}

	// Update is called once per frame
	void Update () {

		if (coolDown > 0 & !Frozen & !TheTest.Spotted) {
			coolDown -= 1 * Time.deltaTime;
		} 

		// After a touch, giveCool is 30 and only drops while the player is more than 100 units
		// away, so staying close keeps the gift from returning.
		if ((transform.position - player.position).magnitude > 100 & giveCool > 0) {
			giveCool -= 1 * Time.deltaTime;
		}

		// The sprite and CanCollect follow the cooldown; EmptyBox keeps the sad face until the
		// cooldown ends, and then it is cleared.
		if (giveCool > 0) {
			if (EmptyBox) {
				spriteImage.sprite = Sad;
			} else if (!EmptyBox){
				spriteImage.sprite = NoGift;
			}
			CanCollect = false;
		} else if (giveCool <= 0) {
			spriteImage.sprite = WithGift;
			CanCollect = true;
			EmptyBox = false;
		}

		if (FloodEvent.started) {
			agent.speed = 17f;
		} else if (!FloodEvent.started) {
			agent.speed = 22f;
		}
	
		if (FrozenTimer > 0 & Frozen) {
			FrozenTimer -= Time.deltaTime;
		}
		
		if (FrozenTimer <= 0 & Frozen) {
			Frozen = false;
			icicles.SetActive (false);
			agent.isStopped = false;
		}

		if (TheTest.Spotted & TheTest.Activated || Frozen) {
			agent.isStopped = true;
		} else {
			agent.isStopped = false;
		}


	}

	void FixedUpdate() {
		
		if (agent.velocity.magnitude <= 1 & coolDown <= 0) {
			if (PartyEvent.started) {
				GifttanyGoParty ();
			} else {
				Wander ();
			}
		}

	}

	void Wander () {
		wanderer.GetNewTargetHallway ();
		agent.SetDestination (wanderTarget.position);
		coolDown = 1f;
		// Gives about a 1-in-10 chance per new destination to hum quietly, and only when neither
		// audio source is already playing.
		if (Random.Range (0f, 10f) <= 1 & !quietAudioDevice.isPlaying & !audioDevice.isPlaying) {
			quietAudioDevice.PlayOneShot (audHumbling);
		}
	}

	void OnTriggerStay (Collider other) {
		// At least one of the first five item slots must hold 0 for a touch to count.
		if (gc.item[0] == 0 || gc.item [1] == 0 || gc.item [2] == 0 || gc.item [3] == 0 || gc.item [4] == 0) {
			if (other.tag == "Player" & giveCool <= 0 & CanCollect & !Frozen) {
				// A roll of 60 or less gives an item, about a 60 percent chance; a higher roll
				// shows the empty box. Both outcomes start the cooldown through Reset.
				if (giveChance <= 60f) {
					quietAudioDevice.Stop ();
					// Rounding a float from 1 to 30 yields item numbers 1 through 30, with the two
					// end values half as likely as the rest.
					int randomItem = Mathf.RoundToInt (Random.Range (1f, 30f));
					gc.CollectItem (randomItem);
					// Rounding a value from 0 to 1 picks index 0 or 1 of the two greetings.
					int itemGreeting = Mathf.RoundToInt (Random.Range (0f, 1f));
					audioDevice.PlayOneShot (audGreeting [itemGreeting]);
					Reset ();
				} else if (giveChance > 60f) {
					EmptyBox = true;
					audioDevice.PlayOneShot (audEmptyBox);
					quietAudioDevice.Stop ();
					Reset ();
				}
			}
		}
	}

	public void GifttanyGoParty () {
		agent.SetDestination (GifttanyStandPlace.position);
		coolDown = 1f;
	}

	void Reset () {
		giveChance = Random.Range (0f, 100f);
		// Re-rolls the next outcome and starts the 30-second cooldown that the Update distance
		// check counts down.
		giveCool = 30f;
	}

	public void Freeze () {
		if ((transform.position - Cirno.position).magnitude <= 40 & !Frozen) {
			Frozen = true;
			FrozenTimer = 10f;
			icicles.SetActive (true);
			agent.isStopped = true;
			cirnoScript.Hit = true;
		}
	}
}
