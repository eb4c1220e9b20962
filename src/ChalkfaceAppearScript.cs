/*
 * Once Appeared is set elsewhere, a chasing figure shows its sprite and steers its NavMeshAgent
 * toward the player every frame. When it touches the player, it either takes a random held item
 * or, if no items are held or on the other roll, calls Hear at the player's position on both
 * chasers. It then laughs and warps back to where it started.
 */
using UnityEngine;
using UnityEngine.AI;

public class ChalkfaceAppearScript : MonoBehaviour
{
	public float coolDown;
	Vector3 origin;
	public float MischiefChooser;
	public bool Appeared;
	public GameObject sprite;
	public Transform player;
	public BaldiScript baldiScript;
	public MariiScript mariiScript;
	public GameControllerScript gc;
	public AudioSource audioDevice;
	public AudioClip aud_Laugh;
	NavMeshAgent agent;

	void Start()
	{
		agent = GetComponent<NavMeshAgent>();
		audioDevice = GetComponent<AudioSource>();
		Appeared = false;
		origin = transform.position;
		// The int overload of Random.Range excludes its upper bound, so the roll is 1 or 2 and one
		// of the two branches always matches.
		MischiefChooser = Random.Range(1, 3);
	}

	void Update()
	{
		if (coolDown > 0f)
		{
			coolDown -= 1f * Time.deltaTime;
		}

		if (Appeared)
		{
			sprite.SetActive(true);
			TargetPlayer();
		}
		else
		{
			sprite.SetActive(false);
		}
	}

	void TargetPlayer()
	{
		agent.SetDestination(player.position);
		coolDown = 1f;
	}

private void OnTriggerStay(Collider other)
	{
		if (other.tag == "Player" && Appeared)
		{
			if (MischiefChooser == 1f)
			{
				if (gc.item[0] == 0 && gc.item[1] == 0 && gc.item[2] == 0 && gc.item[3] == 0 && gc.item[4] == 0)
				{
					if (baldiScript.isActiveAndEnabled)
					{ // バルディ召喚
						baldiScript.Hear(player.position, 1f);
					}
					if (mariiScript.isActiveAndEnabled)
					{ // マリー召喚
						mariiScript.Hear(player.position, 1f);
					}
				}
				else
				{
					// Rounding 0 to 4 yields slot 0 to 4, so 3.4 gives 3; the loop retries until
					// it lands on a held slot, and one exists because the all-empty case was
					// handled above.
					int r = Mathf.RoundToInt(Random.Range(0f, 4f));
					while (gc.item[r] == 0)
					{
						r = Mathf.RoundToInt(Random.Range(0f, 4f));
					}
					gc.LoseItem(r);
				}
			}
			else if (MischiefChooser == 2f)
			{
				if (baldiScript.isActiveAndEnabled)
				{ // バルディ召喚
					baldiScript.Hear(player.position, 1f);
				}
				if (mariiScript.isActiveAndEnabled)
				{ // マリー召喚
					mariiScript.Hear(player.position, 1f);
				}
			}
			audioDevice.PlayOneShot(aud_Laugh);
			Reset();
		}
	}
	public void Reset()
	{
		// Warp moves the agent straight back to its starting point, and clearing Appeared hides
		// the sprite on the next Update.
		agent.Warp(origin);
		Appeared = false;
		MischiefChooser = Random.Range(1, 3);
	}
}
