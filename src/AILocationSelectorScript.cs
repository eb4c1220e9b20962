using UnityEngine;

/// <summary>
/// Moves this object to a random point of one of its lists. The characters wire this object as
/// their wanderTarget (or location) and read its position right after each call.
/// </summary>
public class AILocationSelectorScript : MonoBehaviour
{
	public Transform[] newLocation;
	public Transform[] hallwayLocation;
	public Transform[] fancyGraphicsLocation;
	public Transform[] rulerLocation;

	public void GetNewTarget()
	{
		MoveTo(newLocation);
	}

	public void GetNewTargetHallway()
	{
		MoveTo(hallwayLocation);
	}

	public void FancyGraphicsSpawnpoint()
	{
		MoveTo(fancyGraphicsLocation);
	}

	public void RulerSpawnpoint()
	{
		MoveTo(rulerLocation);
	}

	void MoveTo(Transform[] location)
	{
		// The integer overload leaves out the top, so every entry is as likely as the others.
		transform.position = location[Random.Range(0, location.Length)].position;
	}
}
