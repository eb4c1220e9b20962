using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Baldi's helper: called in by an event, she goes where she hears a sound. The disorienting
/// audio player does not affect her.
/// </summary>
public class MariiScript : MonoBehaviour
{
	public bool Frozen;
	public float FrozenTimer;
	public GameObject icicles;
	public Transform Cirno;
	public CirnoScript cirnoScript;
	public Transform wanderTarget;
	public AILocationSelectorScript wanderer;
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

	public void Hear(Vector3 soundLocation, float priority)
	{
		agent.SetDestination(soundLocation);
	}

	/// <summary>
	/// CallingMariiEvent calls this right after showing her, before her Start has run.
	/// </summary>
	public void SpawnPoint()
	{
		wanderer.GetNewTargetHallway();
		GetComponent<NavMeshAgent>().Warp(wanderTarget.position);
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
