// Stand-in for the Unity engine: holds only what the scripts and a host need.
// Navigation: an agent moves straight toward its destination at its speed, each fixed step.
using System;

namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		[NonSerialized] bool hasPath;

		public float speed { get; set; } = 3.5f;
		public bool isStopped { get; set; }
		public Vector3 destination { get; private set; }
		public Vector3 velocity { get; private set; }

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			hasPath = true;
			return true;
		}

		public bool Warp(Vector3 newPosition)
		{
			transform.position = newPosition;
			hasPath = false;
			velocity = Vector3.zero;
			return true;
		}

		internal void Move(float dt)
		{
			Vector3 from = transform.position;
			if (!hasPath || isStopped || dt <= 0f)
			{
				velocity = Vector3.zero;
				return;
			}
			transform.position = Vector3.MoveTowards(from, destination, speed * dt);
			velocity = (transform.position - from) * (1f / dt);
			hasPath = Vector3.Distance(transform.position, destination) > 0f;
		}
	}
}
