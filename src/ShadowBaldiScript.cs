/*
 * Moves an enemy on a NavMeshAgent between hallway targets and darkens the screen while the player
 * can see it. LateUpdate raycasts toward the player to set Visible. Update uses Visible to fade a
 * black overlay and to pause or resume a static sound, and it runs the stun and freeze timers.
 * FixedUpdate picks a new destination once the agent has nearly stopped and its cooldown has run
 * out; during the party event it goes to a fixed spot instead. Flashed and Freeze are called from
 * outside this class.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class ShadowBaldiScript : MonoBehaviour
{
	NavMeshAgent agent;
	public Renderer ShadowBaldiRenderer;
	public Transform wanderTarget;
	public Transform player;
	public bool Visible;

	public bool Stunning;
	public float StunTimer;
	public Transform ShadowBaldiStandPlace;
	public AILocationSelectorScript wanderer;
	public FloodEvent FloodEvent;
	public PartyEvent PartyEvent;
	public PlayerScript playerScript;
	public float coolDown;
	public SpriteRenderer spriteImage;
	public Sprite Normal;
	public Sprite Stunned;
	public bool Frozen;
	public float FrozenTimer;
	public float aColor;
	public Color Blackout;
	public Image BlackoutColor;
	public GameObject icicles;
	public Transform Cirno;
	public CirnoScript cirnoScript;
	public TheTestScript TheTest;
	public AudioSource staticSound;

	// Start is called before the first frame update
	void Start ()
	{
		agent = GetComponent<NavMeshAgent> ();
		Wander ();
		aColor = 0;
	}

	// Update is called once per frame
	void Update ()
	{
		// The wander cooldown only runs down while not frozen and while TheTest.Spotted is false.
		if (coolDown > 0f & !Frozen & !TheTest.Spotted) {
			coolDown -= 1f * Time.deltaTime;
		}

		if (StunTimer > 0) {
			StunTimer -= 1f * Time.deltaTime;
		}

		if (StunTimer > 0) {
			spriteImage.sprite = Stunned;
			Stunning = true;
		}

		else if (StunTimer <= 0) {
			spriteImage.sprite = Normal;
			Stunning = false;
		}

		if (Time.timeScale == 0) {
			staticSound.Pause ();
		} else if (Time.timeScale > 0) {
			if (Visible) {
				staticSound.UnPause ();
			} else {
				staticSound.Pause ();
			}
		}

		else if (StunTimer <= 0) {
			spriteImage.sprite = Normal;
			Stunning = false;
		}

		if (FrozenTimer > 0 & Frozen) {
			FrozenTimer -= Time.deltaTime * 1;
		}

		if (FrozenTimer <= 0 & Frozen) {
			Frozen = false;
			icicles.SetActive (false);
			agent.isStopped = false;
		}

		// & binds tighter than ||, so this reads (Spotted and Activated) or Frozen. Either
		// condition stops the agent; otherwise it is released every frame.
		if (TheTest.Spotted & TheTest.Activated || Frozen) {
			agent.isStopped = true;
		}

		else {
			agent.isStopped = false;
		}

		// Opacity rises at 0.8 per second, about 1.25 seconds from 0 to 1, but falls at only 0.1
		// per second, about 10 seconds to clear.
		if (Visible) {
			if (aColor < 1) {
				aColor += 0.8f * Time.deltaTime;
			}
		}

		else if (aColor > 0) {
			aColor -= 0.1f * Time.deltaTime;
		}

		Blackout = new Color (0f, 0f, 0f, aColor);
		BlackoutColor.color = Blackout;
	}

	void FixedUpdate ()
	{
		// A speed of 1 or less counts as arrived or stuck, so the agent gets a new target. The
		// 1-second cooldown set there stops this from firing every physics step.
		if (agent.velocity.magnitude <= 1f & coolDown <= 0f & !Stunning) {
			if (PartyEvent.started) {
				ShadowBaldiGoParty ();
			} else {
				Wander ();
			}
		}

		if (StunTimer <= 0) {
			if (FloodEvent.started) {
				agent.speed = 6f;
			} else {
				agent.speed = 10f;
			}
		} else {
			agent.speed = 0;
		}
	}

	void LateUpdate ()
	{
		Vector3 direction = player.position - transform.position;
		RaycastHit detect;
		if (Physics.Raycast (transform.position + Vector3.up * 2f, direction, out detect, Mathf.Infinity, 3, QueryTriggerInteraction.Ignore)) {
			if (detect.transform.tag == "Player" & (transform.position - player.position).magnitude > 0f & ShadowBaldiRenderer.isVisible & !Stunning & !Frozen & !playerScript.NameTagActive) {
				Visible = true;
			} else {
				Visible = false;
			}
		}
	}

	void Wander ()
	{
		wanderer.GetNewTargetHallway ();
		agent.SetDestination (wanderTarget.position);
		coolDown = 1f;
	}

	public void Flashed ()
	{
		Vector3 direction = player.position - transform.position;
		RaycastHit detect;
		if (Physics.Raycast (transform.position + Vector3.up * 2f, direction, out detect, Mathf.Infinity, 3, QueryTriggerInteraction.Ignore)) {
			if (detect.transform.tag == "Player" & (transform.position - player.position).magnitude <= 100f & !Stunning & Visible) {
				// A stun lasts a random 25 to 35 seconds. It only applies within 100 units, while
				// Visible is true and no stun is running.
				StunTimer = Random.Range (25f, 35f);
			}
		}
	}

	public void ShadowBaldiGoParty ()
	{
		agent.SetDestination (ShadowBaldiStandPlace.position);
		coolDown = 1f;
	}

	public void Freeze ()
	{
		// Only takes effect within 40 units of Cirno. A freeze lasts 10 seconds and sets
		// cirnoScript.Hit.
		if ((transform.position - Cirno.position).magnitude <= 40f & !Frozen) {
			Frozen = true;
			FrozenTimer = 10;
			icicles.SetActive (true);
			agent.isStopped = true;
			cirnoScript.Hit = true;
		}
	}
}
