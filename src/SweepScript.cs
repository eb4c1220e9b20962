using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Gotta Sweep: stays in his closet until his time to sweep, when active is set and he wanders.
/// </summary>
public class SweepScript : MonoBehaviour
{
	public bool active;
	public bool Frozen;
	public float FrozenTimer;
	public GameObject icicles;
	public Transform Cirno;
	public CirnoScript cirnoScript;
	public Transform wanderTarget;
	public AILocationSelectorScript wanderer;
	public Transform home;
	public Transform SweepPartyStandPlace;
	private NavMeshAgent agent;

	void Start()
	{
		agent = GetComponent<NavMeshAgent>();
	}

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

	public void SweepGoParty()
	{
		agent.SetDestination(SweepPartyStandPlace.position);
	}

	public void GoHome()
	{
		agent.SetDestination(home.position);
	}

	public void Wander()
	{
		wanderer.GetNewTarget();
		agent.SetDestination(wanderTarget.position);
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
