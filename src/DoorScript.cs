using UnityEngine;

public class DoorScript : MonoBehaviour
{
	public float lockTime;

	void Update()
	{
		// DetentionTextScript shows the seconds left while this is above zero.
		if (lockTime > 0f)
		{
			lockTime -= Time.deltaTime;
		}
	}
}
