/*
 * Handles this character's freeze and its party move. Freeze stops the agent and shows icicles,
 * Update releases it when FrozenTimer runs out, and PlaytimeGoParty sends it to its stand place.
 */
using UnityEngine;
using UnityEngine.AI;

public class PlaytimeScript : MonoBehaviour
{
	public bool Frozen;
	public float FrozenTimer;
	public GameObject icicles;
	public Transform Cirno;
	public CirnoScript cirnoScript;
	public Transform PlaytimePartyStandPlace;
	private NavMeshAgent agent;

	void Start()
	{
		agent = GetComponent<NavMeshAgent>();
	}

	/// <summary>
	/// The timer is decreased first and checked after, so the icicles go away and the agent moves
	/// again in the same frame the timer drops to zero or below.
	/// </summary>
	void Update()
	{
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
	}

	public void PlaytimeGoParty()
	{
		agent.SetDestination(PlaytimePartyStandPlace.position);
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
