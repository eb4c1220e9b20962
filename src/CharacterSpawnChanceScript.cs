/*
 * Rolls one spawn-chance value per character, once, 0.2 seconds after the scene starts, and keeps
 * the results in public fields for other scripts to read. In custom mode each character's value
 * comes from the matching flag on the CustomModeChecker: a flag of 1 selects the 1–6 band and a
 * flag of 0 selects the 7–10 band. Outside custom mode every value is drawn from 1–10. The
 * exceptions are SlenderBaldi and Beepster, which use 7–10 in FreeRun. After the roll a latch
 * stops the values from changing for the rest of the scene.
 */
using UnityEngine;

public class CharacterSpawnChanceScript : MonoBehaviour
{
	public GameControllerScript gc;
	public CustomModeChecker cm;

	/// <summary>
	/// Delay before the single roll. It lets CustomModeChecker's Update copy its PlayerPrefs flags
	/// at least once before they are read here.
	/// </summary>
	public float SetTimer;
	/// <summary>
	/// Latched true once the chances are rolled, which stops both the countdown and any re-roll.
	/// </summary>
	public bool Setted;

	// Chances
	public float PlaytimeSpawnChance;
	public float BullySpawnChance;
	public float ArtsAndCraftersSpawnChance;
	public float FirstPrizeSpawnChance;
	public float TwoHeadedBaldiSpawnChance;
	public float GifttanySpawnChance;
	public float SlenderBaldiSpawnChance;
	public float WilsonSpawnChance;
	public float ChalkfaceSpawnChance;
	public float PlandySpawnChance;
	public float CloudyCopterSpawnChance;
	public float CirnoSpawnChance;
	public float ShadowBaldiSpawnChance;
	public float FrannieSpawnChance;
	public float MathChildSpawnChance;
	public float DaveMicrobotSpawnChance;
	public float TheTestSpawnChance;
	public float HoneybunSpawnChance;
	public float BeepsterSpawnChance;
	public float EthanSpawnChance;

	void Start()
	{
		SetTimer = 0.2f;
		Setted = false;
	}

	void Update()
	{
		if (SetTimer > 0 & !Setted)
		{
			SetTimer -= Time.deltaTime;
		}

		// Both conditions hold for only one frame, because Setted is set at the end of this block.
		if (SetTimer <= 0 & !Setted)
		{
			// The "True" string comes from PlayerPrefs via CustomModeChecker.Start.
			if (gc.CustomMode == "True")
			{
				// Characters
				if (cm.PT == 1)
				{
					// The float Random.Range includes both ends. For example, with PT == 1 a draw
					// might give 3.7, and with PT == 0 it gives something in [7, 10]. No draw here
					// lands strictly between 6 and 7. A flag other than exactly 0 or 1 matches
					// neither branch, so the field keeps its inspector value.
					PlaytimeSpawnChance = Random.Range(1f, 6f);
				}
				else if (cm.PT == 0)
				{
					PlaytimeSpawnChance = Random.Range(7f, 10f);
				}

				if (cm.BUL == 1)
				{
					BullySpawnChance = Random.Range(1f, 6f);
				}
				else if (cm.BUL == 0)
				{
					BullySpawnChance = Random.Range(7f, 10f);
				}

				if (cm.Crafters == 1)
				{
					ArtsAndCraftersSpawnChance = Random.Range(1f, 6f);
				}
				else if (cm.Crafters == 0)
				{
					ArtsAndCraftersSpawnChance = Random.Range(7f, 10f);
				}

				if (cm.FirstPrize == 1)
				{
					FirstPrizeSpawnChance = Random.Range(1f, 6f);
				}
				else if (cm.FirstPrize == 0)
				{
					FirstPrizeSpawnChance = Random.Range(7f, 10f);
				}

				if (cm.TwoHeadedBaldi == 1)
				{
					TwoHeadedBaldiSpawnChance = Random.Range(1f, 6f);
				}
				else if (cm.TwoHeadedBaldi == 0)
				{
					TwoHeadedBaldiSpawnChance = Random.Range(7f, 10f);
				}

				if (cm.Gifttany == 1)
				{
					GifttanySpawnChance = Random.Range(1f, 6f);
				}
				else if (cm.Gifttany == 0)
				{
					GifttanySpawnChance = Random.Range(7f, 10f);
				}

				if (cm.SlenderBaldi == 1)
				{
					SlenderBaldiSpawnChance = Random.Range(1f, 6f);
				}
				else if (cm.SlenderBaldi == 0)
				{
					SlenderBaldiSpawnChance = Random.Range(7f, 10f);
				}

				// The Laura flag drives the Wilson chance.
				if (cm.Laura == 1)
				{
					WilsonSpawnChance = Random.Range(1f, 6f);
				}
				else if (cm.Laura == 0)
				{
					WilsonSpawnChance = Random.Range(7f, 10f);
				}

				if (cm.Chalkface == 1)
				{
					ChalkfaceSpawnChance = Random.Range(1f, 6f);
				}
				else if (cm.Chalkface == 0)
				{
					ChalkfaceSpawnChance = Random.Range(7f, 10f);
				}

				if (cm.Plandy == 1)
				{
					PlandySpawnChance = Random.Range(1f, 6f);
				}
				else if (cm.Plandy == 0)
				{
					PlandySpawnChance = Random.Range(7f, 10f);
				}

				if (cm.CC == 1)
				{
					CloudyCopterSpawnChance = Random.Range(1f, 6f);
				}
				else if (cm.CC == 0)
				{
					CloudyCopterSpawnChance = Random.Range(7f, 10f);
				}

				if (cm.Cirno == 1)
				{
					CirnoSpawnChance = Random.Range(1f, 6f);
				}
				else if (cm.Cirno == 0)
				{
					CirnoSpawnChance = Random.Range(7f, 10f);
				}

				if (cm.ShadowBaldi == 1)
				{
					ShadowBaldiSpawnChance = Random.Range(1f, 6f);
				}
				else if (cm.ShadowBaldi == 0)
				{
					ShadowBaldiSpawnChance = Random.Range(7f, 10f);
				}

				if (cm.Frannie == 1)
				{
					FrannieSpawnChance = Random.Range(1f, 6f);
				}
				else if (cm.Frannie == 0)
				{
					FrannieSpawnChance = Random.Range(7f, 10f);
				}

				if (cm.MathChild == 1)
				{
					MathChildSpawnChance = Random.Range(1f, 6f);
				}
				else if (cm.MathChild == 0)
				{
					MathChildSpawnChance = Random.Range(7f, 10f);
				}

				if (cm.DaveMicrobot == 1)
				{
					DaveMicrobotSpawnChance = Random.Range(1f, 6f);
				}
				else if (cm.DaveMicrobot == 0)
				{
					DaveMicrobotSpawnChance = Random.Range(7f, 10f);
				}

				if (cm.TheTest == 1)
				{
					TheTestSpawnChance = Random.Range(1f, 6f);
				}
				else if (cm.TheTest == 0)
				{
					TheTestSpawnChance = Random.Range(7f, 10f);
				}

				if (cm.Honeybun == 1)
				{
					HoneybunSpawnChance = Random.Range(1f, 6f);
				}
				else if (cm.Honeybun == 0)
				{
					HoneybunSpawnChance = Random.Range(7f, 10f);
				}

				if (cm.Beepster == 1)
				{
					BeepsterSpawnChance = Random.Range(1f, 6f);
				}
				else if (cm.Beepster == 0)
				{
					BeepsterSpawnChance = Random.Range(7f, 10f);
				}

				if (cm.Ethan == 1)
				{
					EthanSpawnChance = Random.Range(1f, 6f);
				}
				else if (cm.Ethan == 0)
				{
					EthanSpawnChance = Random.Range(7f, 10f);
				}
			}
			else
			{
				// Outside custom mode no flags are consulted, and each value is drawn uniformly
				// from the full range of 1 to 10.
				PlaytimeSpawnChance = Random.Range(1f, 10f);
				BullySpawnChance = Random.Range(1f, 10f);
				ArtsAndCraftersSpawnChance = Random.Range(1f, 10f);
				FirstPrizeSpawnChance = Random.Range(1f, 10f);
				TwoHeadedBaldiSpawnChance = Random.Range(1f, 10f);
				GifttanySpawnChance = Random.Range(1f, 10f);
				// SlenderBaldi is narrowed to the upper band in FreeRun. A Gamemode other than
				// these two names leaves the field at its inspector value.
				if (gc.Gamemode == "MainMode")
				{
					SlenderBaldiSpawnChance = Random.Range(1f, 10f);
				}
				else if (gc.Gamemode == "FreeRun")
				{
					SlenderBaldiSpawnChance = Random.Range(7f, 10f);
				}
				WilsonSpawnChance = Random.Range(1f, 10f);
				ChalkfaceSpawnChance = Random.Range(1f, 10f);
				PlandySpawnChance = Random.Range(1f, 10f);
				CloudyCopterSpawnChance = Random.Range(1f, 10f);
				CirnoSpawnChance = Random.Range(1f, 10f);
				ShadowBaldiSpawnChance = Random.Range(1f, 10f);
				FrannieSpawnChance = Random.Range(1f, 10f);
				MathChildSpawnChance = Random.Range(1f, 10f);
				DaveMicrobotSpawnChance = Random.Range(1f, 10f);
				TheTestSpawnChance = Random.Range(1f, 10f);
				HoneybunSpawnChance = Random.Range(1f, 10f);
				// Beepster follows the same per-gamemode rule as SlenderBaldi.
				if (gc.Gamemode == "MainMode")
				{
					BeepsterSpawnChance = Random.Range(1f, 10f);
				}
				else if (gc.Gamemode == "FreeRun")
				{
					BeepsterSpawnChance = Random.Range(7f, 10f);
				}
				EthanSpawnChance = Random.Range(1f, 10f);
			}

			Setted = true;
		}
	}
}
