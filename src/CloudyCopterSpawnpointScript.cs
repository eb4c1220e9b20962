using UnityEngine;

/// <summary>
/// Moves to one of 12 locations. Because of rounding, indices 0 and 11 come up half as often.
/// </summary>
public class CloudyCopterSpawnpointScript : MonoBehaviour
{
	public Transform[] newLocation = new Transform[12];
	public int id;

	public void Spawned()
	{
		id = Mathf.RoundToInt(UnityEngine.Random.Range(0f, 11f));
		transform.position = newLocation[id].position;
	}
}
