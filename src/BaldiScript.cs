using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// The main teacher: goes where he hears a sound unless deafened, stops to read a math book, can
/// be frozen by Cirno, and tells the Colyderp doll how near he is to the player.
/// </summary>
public class BaldiScript : MonoBehaviour
{
	public float antiHearingTime;
	public int ColyderpStage;
	public bool AppleEating;
	public bool ReadingBook;
	public float ReadingTimer;

	public bool Frozen;
	public float FrozenTimer;
	public GameObject icicles;
	public Transform Cirno;
	public CirnoScript cirnoScript;

	public Transform player;
	public Transform BaldiPartyStandPlace;
	private NavMeshAgent agent;

	void Start()
	{
		agent = GetComponent<NavMeshAgent>();
	}

	void Update()
	{
		if (antiHearingTime > 0f)
		{
			antiHearingTime -= Time.deltaTime;
		}

		if (ReadingTimer > 0f & ReadingBook)
		{
			ReadingTimer -= Time.deltaTime;
		}
		if (ReadingTimer <= 0f & ReadingBook)
		{
			ReadingBook = false;
		}

		if (FrozenTimer > 0f & Frozen)
		{
			FrozenTimer -= Time.deltaTime;
		}
		if (FrozenTimer <= 0f & Frozen)
		{
			Frozen = false;
			icicles.SetActive(false);
			agent.isStopped = false;
		}

		// He stands still while frozen or reading, then moves on to where he was going.
		if (Frozen || ReadingBook)
		{
			agent.isStopped = true;
		}
		else
		{
			agent.isStopped = false;
		}

		float distance = (transform.position - player.position).magnitude;
		if (distance <= 25f)
		{
			ColyderpStage = 4;
		}
		else if (distance <= 50f)
		{
			ColyderpStage = 3;
		}
		else if (distance <= 100f)
		{
			ColyderpStage = 2;
		}
		else
		{
			ColyderpStage = 1;
		}
	}

	public void Hear(Vector3 soundLocation, float priority)
	{
		// The disorienting audio player leaves him deaf while antiHearingTime lasts.
		if (antiHearingTime <= 0f)
		{
			agent.SetDestination(soundLocation);
		}
	}

	public void ActivateAntiHearing(float t)
	{
		antiHearingTime = t;
	}

	public void ReadBook()
	{
		ReadingBook = true;
		ReadingTimer = 10f;
	}

	public void BaldiGoParty()
	{
		agent.SetDestination(BaldiPartyStandPlace.position);
	}

	public void Freeze()
	{
		// Cirno's freeze reaches only within 40 units and does not restart a freeze already running.
		if ((transform.position - Cirno.position).magnitude <= 40f & !Frozen)
		{
			Frozen = true;
			FrozenTimer = 10f;
			icicles.SetActive(true);
			agent.isStopped = true;
			cirnoScript.Hit = true;
		}
	}
}
