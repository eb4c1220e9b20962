/*
 * Moves a NavMesh wanderer that opens a wish menu when clicked from within 10 units, then waits
 * 120 seconds before another wish. It heads to a party stand during the party event and slows
 * during the flood. It can be frozen by Cirno, halts while TheTest is spotted and activated, and
 * is despawned through the game controller after 360 seconds.
 */
using UnityEngine;
using UnityEngine.AI;

public class FrannieScript : MonoBehaviour {

	public float coolDown;
	public float wishCool;
	public float disappearTimer;

	public float FrozenTimer;
	public bool Frozen;
	public bool WishMade;

	public Transform player;

	public Transform wanderTarget;
	public AILocationSelectorScript wanderer;

	public FloodEvent FloodEvent;

	public PartyEvent PartyEvent;
	public Transform FranniePartyStandPlace;

	public GameControllerScript gc;

	public GameObject icicles;
	public GameObject WishMenu;
	
	private NavMeshAgent agent;

	public Transform Cirno;
	public CirnoScript cirnoScript;
	public TheTestScript TheTest;
	public WishActivatorScript WishActivator;

	public SpriteRenderer spriteImage;
	public Sprite wandLitSprite;
	public Sprite wandUnLitSprite;

	// Use this for initialization
	void Start () {
		agent = GetComponent<NavMeshAgent> ();

		disappearTimer = 360f;

		WishMade = false;

		Wander ();
	}
	
	// Update is called once per frame
	void Update () {

		if (wishCool > 0 & WishMade) {
			wishCool -= 1 * Time.deltaTime;
		}

		if (wishCool <= 0 & WishMade) {
			WishMade = false;
		}

		// The cooldown pauses while frozen or spotted, which delays the next re-path.
		if (coolDown > 0 & !Frozen & !TheTest.Spotted) {
			coolDown -= 1 * Time.deltaTime;
		} 

		if (FloodEvent.started) {
			agent.speed = 10f;
		} else {
			agent.speed = 15f;
		}

		if (disappearTimer > 0) {
			disappearTimer -= 1 * Time.deltaTime;
		}

		// Once the timer reaches zero, this call repeats on every frame while this component keeps
		// updating.
		if (disappearTimer <= 0) {
			gc.DespawnFrannie ();
		}


		if (FrozenTimer > 0 & Frozen) {
			FrozenTimer -= Time.deltaTime;
		}

		if (FrozenTimer <= 0 & Frozen) {
			Frozen = false;
			icicles.SetActive (false);
			agent.isStopped = false;
		}

		// Because & binds tighter than ||, this reads (Spotted and Activated) or Frozen. It runs
		// after the unfreeze step and sets isStopped on every frame.
		if (TheTest.Spotted & TheTest.Activated || Frozen) {
			agent.isStopped = true;
		} else {
			agent.isStopped = false;
		}

		if (!WishMade) {
			spriteImage.sprite = wandLitSprite;
		} else if (WishMade) {
			spriteImage.sprite = wandUnLitSprite;
		}

		// Read in Update, so a click is handled once, on the frame it happens.
		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			 
			RaycastHit hit;
			 
			if (Physics.Raycast (ray, out hit)) {
				// Needs the ray to hit an object with exactly this name, the player within 10
				// units, Frannie not frozen, and no wish on cooldown.
				if (hit.transform.name == "Frannie the Fairy" & Vector3.Distance (player.position, transform.position) <= 10 & !Frozen & !WishMade) {
					WishMenuActivate ();
				}
			}
		}
	}

	void FixedUpdate() {

		// Picks a new destination only when nearly stopped (speed at most 1) and the 1-second
		// cooldown set by Wander or FrannieGoParty has run out.
		if (agent.velocity.magnitude <= 1 & coolDown <= 0) {
			if (PartyEvent.started) {
				FrannieGoParty ();
			} else {
				Wander ();
			}
		}

	}

	void Wander () {
		wanderer.GetNewTargetHallway ();
		agent.SetDestination (wanderTarget.position);
		coolDown = 1f;
	}

	public void FrannieGoParty () {
		agent.SetDestination (FranniePartyStandPlace.position);
		coolDown = 1f;
	}

	public void Freeze () {
		// Only takes effect within 40 units of Cirno and when not already frozen; it also sets
		// Cirno's Hit flag.
		if ((transform.position - Cirno.position).magnitude <= 40 & !Frozen) {
			Frozen = true;
			FrozenTimer = 10f;
			icicles.SetActive (true);
			agent.isStopped = true;
			cirnoScript.Hit = true;
		}
	}

	public void WishMenuActivate () {
		gc.ActivateWishMenu ();
		wishCool = 120f;
		WishMade = true;
		// The spawned menu's WishButtonScript is given the controller and wish activator
		// references it uses.
		GameObject wish = Instantiate (WishMenu);
		wish.GetComponent<WishButtonScript>().gc = gc;
		wish.GetComponent<WishButtonScript> ().wishActivator = WishActivator;
	}
}
