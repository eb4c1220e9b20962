/*
 * While spoopMode is on and the player stands in this trigger, show is held near 0.1 s, and
 * Chalkface is enabled if ChalkfaceSpawnChance is at most 6. Once show decays to zero, the spawner
 * is rewound on every frame with a fresh id from 0 to 7.
 */
using UnityEngine;

public class ChalkfaceTriggerScript : MonoBehaviour
{
	public float show;
	public GameObject Chalkface;
	public ChalkfaceSpawningScript chalkfaceSpawn;
	public GameControllerScript gc;
	public PlayerScript playerScript;
	public CharacterSpawnChanceScript characterSpawnChance;
	BoxCollider hitBox;

	void Start()
	{
		hitBox = GetComponent<BoxCollider>();
	}

	void Update()
	{
		ShowCheck();
		// While a name tag is active and show is positive, neither branch runs, so Chalkface stays
		// as it was.
		if (show > 0f && !playerScript.NameTagActive)
		{
			if (characterSpawnChance.ChalkfaceSpawnChance <= 6f)
			{
				Chalkface.SetActive(true);
			}
			else if (characterSpawnChance.ChalkfaceSpawnChance > 6f)
			{
				Chalkface.SetActive(false);
			}
		}
		else if (show <= 0f)
		{
			Chalkface.SetActive(false);
			chalkfaceSpawn.SpawnTimer = 15f;
			chalkfaceSpawn.SoundLoop.SetActive(true);
			chalkfaceSpawn.Spawned = false;
			chalkfaceSpawn.id = Mathf.RoundToInt(Random.Range(0f, 7f));
		}
	}

	void OnTriggerStay(Collider other)
	{
		if (gc.spoopMode)
		{
			if (other.gameObject.CompareTag("Player"))
			{
				ShowTimer(0.1f);
			}
		}
	}

	public void ShowTimer(float amount)
	{
		// Only ever raises show, so a repeated call with a smaller amount cannot shorten the
		// countdown.
		if (amount >= show)
		{
			show = amount;
		}
	}

	void ShowCheck()
	{
		if (show > 0f)
		{
			show -= 1f * Time.deltaTime;
		}
	}
}
