using UnityEngine;

/// <summary>
/// A swinging door that LockDoor shuts for a number of seconds by showing its barrier.
/// </summary>
public class SwingingDoorScript : MonoBehaviour
{
	public float lockTime;
	public GameObject Barrier;

	void Update()
	{
		if (lockTime > 0f)
		{
			lockTime -= Time.deltaTime;
			if (lockTime <= 0f)
			{
				Barrier.SetActive(false);
			}
		}
	}

	public void LockDoor(float time)
	{
		lockTime = time;
		Barrier.SetActive(true);
	}
}
