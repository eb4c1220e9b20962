/*
 * Clicking the object named "Circuit Breaker" from within 15 units plays a shock. If a power
 * outage is running, the click also cuts its remaining time to 0.1 seconds so that it ends almost
 * at once.
 */
using UnityEngine;

public class CircuitBreakerScript : MonoBehaviour
{
	public Transform player;
	public PowerOutageEvent PowerOutageEvent;
	private AudioSource audioDevice;
	public AudioClip aud_Shock;

	void Start()
	{
		audioDevice = GetComponent<AudioSource>();
	}

	void Update()
	{
		// Clicks are ignored while time is paused (timeScale 0).
		if (Input.GetMouseButtonDown(0) && Time.timeScale != 0)
		{
			RaycastHit hitInfo;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Shoot the ray
			if (Physics.Raycast(ray, out hitInfo))
			{
				if (hitInfo.transform.name == "Circuit Breaker" & Vector3.Distance(player.position, transform.position) < 15f)
				{
					audioDevice.PlayOneShot(aud_Shock);
					// The value 0.1 rather than 0 keeps ActiveTime positive, so the outage event's
					// own timer finishes the outage.
					if (PowerOutageEvent.ActiveTime > 0 & PowerOutageEvent.started)
					{
						PowerOutageEvent.ActiveTime = 0.1f;
					}
				}
			}
		}
	}
}
