using UnityEngine;

/// <summary>
/// The player's state that the other scripts read and set: item timers, stamina, guilt, being held
/// by a bear trap or Cirno's freeze, and the pushes of the blow points and the conveyor belt.
/// </summary>
public class PlayerScript : MonoBehaviour
{
	public bool NameTagActive;
	public float NameTagTimer;
	public bool BootsActive;
	public float BootsTimer;
	public float stamina;

	public string guiltType;
	public float guilt;

	public float TrappedTimer;
	public float FrozenTimer;

	public bool OnBlowing;
	public Vector3 BlowThing;
	public float BlowSpeed;
	public bool OnBelt;
	public Vector3 BeltWander;
	public float BeltSpeed;

	void Start()
	{
		stamina = 100f;
	}

	void Update()
	{
		if (NameTagTimer > 0f)
		{
			NameTagTimer -= Time.deltaTime;
		}
		if (BootsTimer > 0f)
		{
			BootsTimer -= Time.deltaTime;
		}
		NameTagActive = NameTagTimer > 0f;
		BootsActive = BootsTimer > 0f;

		if (guilt > 0f)
		{
			guilt -= Time.deltaTime;
		}
		if (TrappedTimer > 0f)
		{
			TrappedTimer -= Time.deltaTime;
		}
		if (FrozenTimer > 0f)
		{
			FrozenTimer -= Time.deltaTime;
		}
	}

	void FixedUpdate()
	{
		// Boots keep the feet on the ground, and a trapped or frozen player is held in place.
		if (!BootsActive && TrappedTimer <= 0f && FrozenTimer <= 0f)
		{
			if (OnBlowing)
			{
				transform.position = Vector3.MoveTowards(transform.position, BlowThing, BlowSpeed * Time.deltaTime);
			}
			if (OnBelt)
			{
				transform.position = Vector3.MoveTowards(transform.position, BeltWander, BeltSpeed * Time.deltaTime);
			}
		}
		// OnTriggerStay sets these again for every step the player stays inside.
		OnBlowing = false;
		OnBelt = false;
	}

	void OnTriggerStay(Collider other)
	{
		// Only the blow point the CCBlowpointControllerScript has switched on is active to touch.
		if (other.tag == "Blowpoint")
		{
			OnBlowing = true;
		}
		else if (other.tag == "ConveyorBelt")
		{
			OnBelt = true;
		}
	}

	public void ResetGuilt(string type, float amount)
	{
		guiltType = type;
		guilt = amount;
	}

	public void BearTrapped()
	{
		TrappedTimer = 5f;
	}

	public void Freeze()
	{
		FrozenTimer = 10f;
	}
}
