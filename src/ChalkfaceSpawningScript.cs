/*
 * Once enabled, counts 15 seconds down, then sets chalkfaceAppear.Appeared, fires the Idle
 * animation trigger and turns off the sound loop. Spawned blocks a repeat until Reset, or
 * ChalkfaceTriggerScript, clears it.
 */
using UnityEngine;

public class ChalkfaceSpawningScript : MonoBehaviour
{
	public int id;
	public float SpawnTimer;
	public Sprite[] ChalkfaceShape = new Sprite[9];
	public bool Spawned;
	public ChalkfaceAppearScript chalkfaceAppear;
	public Animator chalkface;
	public GameObject SoundLoop;
	public SpriteRenderer spriteImage;

	void Start()
	{
		SpawnTimer = 15f;
		id = Mathf.RoundToInt(Random.Range(0f, 12f));
		SoundLoop.SetActive(true);
		Spawned = false;
	}

	void Update()
	{
		if (SpawnTimer > 0f && !Spawned)
		{
			SpawnTimer -= 1f * Time.deltaTime;
		}
		if (SpawnTimer <= 0f && !Spawned)
		{
			chalkfaceAppear.Appeared = true;
			chalkface.SetTrigger("Idle");
			SoundLoop.SetActive(false);
			Spawned = true;
		}
	}
	void FixedUpdate()
	{
		// id is a rounded random index into ChalkfaceShape, and the chosen sprite is reapplied on
		// every physics step.
		spriteImage.sprite = ChalkfaceShape[id];
	}
	public void Reset()
	{
		SpawnTimer = 15f;
		SoundLoop.SetActive(true);
		Spawned = false;
	}
}
