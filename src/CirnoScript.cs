/*
 * Drives Cirno's NavMeshAgent between wandering, chasing and a charged freeze attack. FixedUpdate
 * raycasts toward the player. A clear view within 100 units starts a chase, and a view within 20
 * units while chasing starts a charge lasting 4.5–5 seconds. When the charge ends, Update freezes
 * the player if the player is still visible within 50 units, and freezes every active enemy
 * listed. It then blocks spotting for 15 seconds through IceCool. Voice lines go through the
 * AudioQueueScript, and the follow-up hit voice plays one second later only if the player was
 * frozen. During the party event Cirno heads to a stand place instead of wandering.
 */
using UnityEngine;
using UnityEngine.AI;

public class CirnoScript : MonoBehaviour
{
	/// <summary>
	/// True while chasing. While it stays true, Update leaves the agent's speed to TargetPlayer.
	/// </summary>
	public bool playerSeen;
	public bool ReleasingPower;
	public bool Hit;
	public bool PowerSpilted;
	public Animator animator;
	public Transform player;

	/// <summary>
	/// Minimum time before a new wander or party target can be picked. It is 1 after choosing a
	/// target and 0.2 after each chase update. The countdown pauses while TheTest has spotted the
	/// player.
	/// </summary>
	public float coolDown;
	/// <summary>
	/// Lockout after a freeze. While it is above 0, FixedUpdate can neither see the player nor
	/// start a new charge.
	/// </summary>
	public float IceCool;
	public float ReleasingTimer;
	/// <summary>
	/// Delay between the freeze audio and the hit voice. PowerSpilted marks that this delay is
	/// pending.
	/// </summary>
	public float HitVoiceTimer;

	public FloodEvent FloodEvent;
	public PartyEvent PartyEvent;

	public PlayerScript ps;
	// Enemys
	public BaldiScript baldiScript;
	public PlaytimeScript playtimeScript;
	public PrincipalScript principalScript;
	public SweepScript sweepScript;
	public CraftersScript craftersScript;
	public FirstPrizeScript firstPrizeScript;
	public TwoHeadedBaldiScript TwoHeadedBaldiScript;
	public MariiScript mariiScript;
	public GifttanyScript gifttanyScript;
	public SlenderBaldiScript SlenderBaldiScript;
	public WilsonScript wilsonScript;
	public PlandyScript plandyScript;
	public ShadowBaldiScript shadowBaldiScript;
	public FrannieScript frannieScript;
	public MathChildScript mathChildScript;
	public DaveMicrobotScript DaveMicrobotScript;
	public TheTestScript TheTest;
	public HoneybunScript Honeybun;
	public Transform wanderTarget;

	public AILocationSelectorScript wanderer;
	public Transform CirnoPartyStandPlace;
	NavMeshAgent agent;

	/// <summary>
	/// The index rolls below reach 0–3 for the four-clip arrays and 0–1 for aud_Spot.
	/// </summary>
	public AudioClip[] aud_Random = new AudioClip[4];
	public AudioClip[] aud_Spot = new AudioClip[2];
	public AudioClip[] aud_Release = new AudioClip[4];
	public AudioClip[] aud_Hit = new AudioClip[4];
	public AudioClip aud_Freeze;
	AudioSource audioDevice;
	public AudioSource otherAudioDevice;
	AudioQueueScript audioQueue;

	// Start is called before the first frame update
	void Start()
    {
		agent = GetComponent<NavMeshAgent>();
		audioDevice = GetComponent<AudioSource>();
		audioQueue = GetComponent<AudioQueueScript>();
		Wander();
	}

    // Update is called once per frame
    void Update()
    {
		if(coolDown > 0 & !TheTest.Spotted)
		{
			coolDown -= 1f * Time.deltaTime;
		}
		if(IceCool > 0)
		{
			IceCool -= 1f * Time.deltaTime;
		}
		if (ReleasingTimer > 0 & ReleasingPower)
		{
			ReleasingTimer -= 1f * Time.deltaTime;
		}
		// This runs on the first frame after the charge time runs out. IceCool is set before
		// PowerSpilt and FreezePlayer, and ReleasingPower is cleared last, so FixedUpdate does not
		// start another charge in between.
		if(ReleasingTimer <= 0 & ReleasingPower)
		{
			IceCool = 15f;
			animator.SetBool("ReleasingPower", false);
			PowerSpilt();
			FreezePlayer();
			if (baldiScript.isActiveAndEnabled)
			{
				baldiScript.Freeze();
			}
			if (playtimeScript.isActiveAndEnabled)
			{
				playtimeScript.Freeze();
			}
			if (craftersScript.isActiveAndEnabled)
			{
				craftersScript.Freeze();
			}
			if (mariiScript.isActiveAndEnabled)
			{
				mariiScript.Freeze();
			}
			if (sweepScript.isActiveAndEnabled)
			{
				sweepScript.Freeze();
			}
			if (principalScript.isActiveAndEnabled)
			{
				principalScript.Freeze();
			}
			if (TwoHeadedBaldiScript.isActiveAndEnabled)
			{
				TwoHeadedBaldiScript.Freeze();
			}
			if (gifttanyScript.isActiveAndEnabled)
			{
				gifttanyScript.Freeze();
			}
			if (SlenderBaldiScript.isActiveAndEnabled)
			{
				SlenderBaldiScript.Freeze();
			}
			if (wilsonScript.isActiveAndEnabled)
			{
				wilsonScript.Freeze();
			}
			if (plandyScript.isActiveAndEnabled)
			{
				plandyScript.Freeze();
			}
			if (firstPrizeScript.isActiveAndEnabled)
			{
				firstPrizeScript.Freeze();
			}
			if (shadowBaldiScript.isActiveAndEnabled)
			{
				shadowBaldiScript.Freeze();
			}
			if (mathChildScript.isActiveAndEnabled)
			{
				mathChildScript.Freeze();
			}
			if (frannieScript.isActiveAndEnabled)
			{
				frannieScript.Freeze();
			}
			if (DaveMicrobotScript.isActiveAndEnabled)
			{
				DaveMicrobotScript.Freeze();
			}
			if (Honeybun.isActiveAndEnabled)
			{
				Honeybun.Freeze();
			}
			// Clearing this flag lets FixedUpdate resume sight checks. No new charge can start
			// until IceCool reaches 0.
			ReleasingPower = false;
		}

		// While neither chasing nor charging, the wander speed follows the flood: 14 during it, 20
		// otherwise. The chase speed comes from TargetPlayer.
		if(FloodEvent.started & (!ReleasingPower & !playerSeen))
		{
			agent.speed = 14f;
		}
		else if (!ReleasingPower & !playerSeen) { agent.speed = 20f; }

		// While the hit voice is pending, the secondary source is silenced every frame so that
		// spot and idle lines do not overlap the queued freeze audio.
		if (HitVoiceTimer > 0 & PowerSpilted)
		{
			HitVoiceTimer -= 1f * Time.deltaTime;
			otherAudioDevice.Stop();
		}
		if (HitVoiceTimer <= 0 & PowerSpilted)
		{
			if (Hit)
			{
			// Rounding a 0–3 draw gives indices 0–3. Indices 0 and 3 come up half as often as 1
			// and 2.
			int r = Mathf.RoundToInt(UnityEngine.Random.Range(0f, 3f));
			audioQueue.QueueAudio(aud_Hit[r]);
			PowerSpilted = false;
			}
			else
			{
				PowerSpilted = false;
			}
		}

		// The & binds tighter than ||. The agent halts either when TheTest is both spotted and
		// activated, or while a charge is in progress.
		if (TheTest.Spotted & TheTest.Activated || ReleasingPower != false)
		{
			agent.isStopped = true;
		}
		else
		{
			agent.isStopped = false;
		}
	}

    private void FixedUpdate()
    {
		// During a charge, sight checks are skipped entirely and the speed is pinned to 0.
		if (!ReleasingPower)
		{
			Vector3 pPos = player.position - transform.position;
			RaycastHit hit;

			// Layer mask 3 covers layers 0 and 1, and trigger colliders are ignored. The player is
			// chased only if the first hit is tagged Player, the player is within 100 units,
			// IceCool has expired, and no name tag is active.
			if (Physics.Raycast(transform.position + (Vector3.up * 2f), pPos, out hit, Mathf.Infinity, 3, QueryTriggerInteraction.Ignore) && hit.transform.tag == "Player"
				&& (transform.position - player.position).magnitude <= 100 && IceCool <= 0 && !ReleasingPower && !ps.NameTagActive)
			{
				playerSeen = true;
				TargetPlayer();
			}
			else if (playerSeen && coolDown <= 0)
			{
				// Sight was lost after the 0.2-second grace that TargetPlayer sets. Cirno returns
				// to the party spot or to a new hallway target.
				playerSeen = false;
				if (PartyEvent.started)
				{
					CirnoGoParty();
				}
				else
				{
					Wander();
				}
			}
			else if (agent.velocity.magnitude <= 1f && coolDown <= 0)
			{
				// If the agent has nearly stopped (speed 1 or less), it gets a fresh destination
				// so that it does not stall at a reached target.
				if (PartyEvent.started)
				{
					CirnoGoParty();
				}
				else
				{
					Wander();
				}
			}

			// The charge needs the same clear line of sight, a range of 20 units, and a chase
			// already underway.
			if (Physics.Raycast(transform.position + (Vector3.up * 2f), pPos, out hit, Mathf.Infinity, 3, QueryTriggerInteraction.Ignore) && hit.transform.tag == "Player"
				&& (transform.position - player.position).magnitude <= 20f && IceCool <= 0 && playerSeen && !ReleasingPower)
			{
				ReleasePower();
			}
		}
		else if (ReleasingPower)
		{
			agent.speed = 0f;
		}
    }

	void Wander()
	{
		wanderer.GetNewTargetHallway();
		agent.SetDestination(wanderTarget.position);
		if (agent.isStopped)
		{
			agent.isStopped = false;
		}
		playerSeen = false;
		if (FloodEvent.started)
		{
			agent.speed = 14f;
		}
		else { agent.speed = 20f; }
		// A draw from 0 to 10 that is at most 4 gives about a 40% chance of an idle line, and only
		// when both audio sources are silent.
		if (UnityEngine.Random.Range(0f, 10f) <= 4f & !otherAudioDevice.isPlaying & !audioDevice.isPlaying)
		{
			int r = Mathf.RoundToInt(UnityEngine.Random.Range(0f, 3f));
			otherAudioDevice.PlayOneShot(aud_Random[r]);
		}
		coolDown = 1f;
	}

	void TargetPlayer()
	{
		agent.SetDestination(player.position);
		// A short cooldown keeps playerSeen true for 0.2 seconds after the last sighting, so a
		// brief loss of view does not end the chase.
		coolDown = 0.2f;
		if (FloodEvent.started)
		{
			agent.speed = 19f;
		}
		else { agent.speed = 25f; }

		if (!playerSeen)
		{
			playerSeen = true;
		}
	}

	void ReleasePower()
	{
		SpotVoicePlay();
		agent.isStopped = true;
		animator.SetBool("ReleasingPower", true);
		ReleasingPower = true;
		// The charge lasts between 4.5 and 5 seconds, and Update counts it down.
		ReleasingTimer = UnityEngine.Random.Range(4.5f, 5f);
		// Hit is reset so that the later hit voice reflects only whether this charge froze the
		// player.
		Hit = false;
	}
	void PowerSpilt()
	{
		otherAudioDevice.Stop();
		audioDevice.Stop();
		audioQueue.ClearAudioQueue();
		audioQueue.QueueAudio(aud_Freeze);
		// Queued after the freeze clip, so the two play in sequence.
		int r = Mathf.RoundToInt(UnityEngine.Random.Range(0f, 3f));
		audioQueue.QueueAudio(aud_Release[r]);
		PowerSpilted = true;
		// After one second the hit voice is chosen, based on the Hit flag that FreezePlayer sets
		// next.
		HitVoiceTimer = 1f;
		if (agent.isStopped)
		{
			agent.isStopped = false;
		}
	}
	void FreezePlayer()
	{
		Vector3 pPos = player.position - transform.position;
		RaycastHit hit;
		// The freeze reaches the player only within 50 units and with a clear line of sight at the
		// moment the charge ends.
		if (Physics.Raycast(transform.position + (Vector3.up * 2f), pPos, out hit, Mathf.Infinity, 3, QueryTriggerInteraction.Ignore) && hit.transform.tag == "Player"
			&& (transform.position - player.position).magnitude <= 50)
		{
			ps.Freeze();
			Hit = true;
		}
	}

	public void CirnoGoParty()
	{
		agent.SetDestination(CirnoPartyStandPlace.position);
		coolDown = 1f;
	}

	void SpotVoicePlay()
	{
		// Rounding a 0–1 draw picks either of the two spot clips.
		int r = Mathf.RoundToInt(UnityEngine.Random.Range(0f, 1f));
		otherAudioDevice.PlayOneShot(aud_Spot[r]);
	}
}
