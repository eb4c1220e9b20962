/*
 * Each frame, for each of twenty walls, shows that wall's poster when the matching spawn chance in
 * CharacterSpawnChanceScript is at most 6, and NoPoster otherwise. Wall[i] pairs with Poster[i],
 * and each index is tied to one chance field. ChalkfaceTriggerScript uses the same threshold of 6
 * to enable Chalkface, so Wall[8] shows its poster exactly when that check allows Chalkface.
 */
using UnityEngine;

public class CharacterPoster : MonoBehaviour
{
	//0: P
	//1: Bu
	//2: AC
	//3: 1st
	//4: 2HB
	//5: G
	//6: SB
	//7: Wi
	//8: C
	//9: Pl
	//10: CC
	//11: Ci
	//12: SdB
	//13: F
	//14: M

	public MeshRenderer[] Wall = new MeshRenderer[20];
	/// <summary>
	/// Arrays set in the inspector replace these defaults, and Wall and Poster each need at least
	/// 20 entries because Update indexes 0 through 19.
	/// </summary>
	public Material[] Poster = new Material[20];
	/// <summary>
	/// Assigned to any wall whose spawn chance is above 6.
	/// </summary>
	public Material NoPoster;

	/// <summary>
	/// All twenty chance fields are read from this one object on every frame, so it must be
	/// assigned.
	/// </summary>
	public CharacterSpawnChanceScript SpawnChance;

	void Start()
	{

	}

	/// <summary>
	/// Materials are reassigned every frame, so a spawn chance that changes mid-game updates its
	/// poster on the next frame.
	/// </summary>
	void Update()
	{
		// The two tests cover every ordinary number, but a NaN chance matches neither and leaves
		// that wall's material unchanged.
		if (SpawnChance.PlaytimeSpawnChance <= 6f)
		{
			Wall[0].material = Poster[0];
		}
		else if (SpawnChance.PlaytimeSpawnChance > 6f)
		{
			Wall[0].material = NoPoster;
		}
		if (SpawnChance.BullySpawnChance <= 6f)
		{
			Wall[1].material = Poster[1];
		}
		else if (SpawnChance.BullySpawnChance > 6f)
		{
			Wall[1].material = NoPoster;
		}
		if (SpawnChance.ArtsAndCraftersSpawnChance <= 6f)
		{
			Wall[2].material = Poster[2];
		}
		else if (SpawnChance.ArtsAndCraftersSpawnChance > 6f)
		{
			Wall[2].material = NoPoster;
		}
		if (SpawnChance.FirstPrizeSpawnChance <= 6f)
		{
			Wall[3].material = Poster[3];
		}
		else if (SpawnChance.FirstPrizeSpawnChance > 6f)
		{
			Wall[3].material = NoPoster;
		}
		if (SpawnChance.TwoHeadedBaldiSpawnChance <= 6f)
		{
			Wall[4].material = Poster[4];
		}
		else if (SpawnChance.TwoHeadedBaldiSpawnChance > 6f)
		{
			Wall[4].material = NoPoster;
		}
		if (SpawnChance.GifttanySpawnChance <= 6f)
		{
			Wall[5].material = Poster[5];
		}
		else if (SpawnChance.GifttanySpawnChance > 6f)
		{
			Wall[5].material = NoPoster;
		}

		if (SpawnChance.SlenderBaldiSpawnChance <= 6f)
		{
			Wall[6].material = Poster[6];
		}
		else if (SpawnChance.SlenderBaldiSpawnChance > 6f)
		{
			Wall[6].material = NoPoster;
		}

		if (SpawnChance.WilsonSpawnChance <= 6f)
		{
			Wall[7].material = Poster[7];
		}
		else if (SpawnChance.WilsonSpawnChance > 6f)
		{
			Wall[7].material = NoPoster;
		}

		// Example: a ChalkfaceSpawnChance of 4 puts Poster[8] on Wall[8], while 6.5 puts NoPoster
		// there.
		if (SpawnChance.ChalkfaceSpawnChance <= 6f)
		{
			Wall[8].material = Poster[8];
		}
		else if (SpawnChance.ChalkfaceSpawnChance > 6f)
		{
			Wall[8].material = NoPoster;
		}

		if (SpawnChance.PlandySpawnChance <= 6f)
		{
			Wall[9].material = Poster[9];
		}
		else if (SpawnChance.PlandySpawnChance > 6f)
		{
			Wall[9].material = NoPoster;
		}
		if (SpawnChance.CloudyCopterSpawnChance <= 6f)
		{
			Wall[10].material = Poster[10];
		}
		else if (SpawnChance.CloudyCopterSpawnChance > 6f)
		{
			Wall[10].material = NoPoster;
		}
		if (SpawnChance.CirnoSpawnChance <= 6f)
		{
			Wall[11].material = Poster[11];
		}
		else if (SpawnChance.CirnoSpawnChance > 6f)
		{
			Wall[11].material = NoPoster;
		}
		if (SpawnChance.ShadowBaldiSpawnChance <= 6f)
		{
			Wall[12].material = Poster[12];
		}
		else if (SpawnChance.ShadowBaldiSpawnChance > 6f)
		{
			Wall[12].material = NoPoster;
		}

		if (SpawnChance.FrannieSpawnChance <= 6f)
		{
			Wall[13].material = Poster[13];
		}
		else if (SpawnChance.FrannieSpawnChance > 6f)
		{
			Wall[13].material = NoPoster;
		}

		if (SpawnChance.MathChildSpawnChance <= 6f)
		{
			Wall[14].material = Poster[14];
		}
		else if (SpawnChance.MathChildSpawnChance > 6f)
		{
			Wall[14].material = NoPoster;
		}
		// Indices 15 to 19 follow the same pattern with the DaveMicrobot, TheTest, Honeybun,
		// Beepster and Ethan chance fields.
		if (SpawnChance.DaveMicrobotSpawnChance <= 6f)
		{
			Wall[15].material = Poster[15];
		}
		else if (SpawnChance.DaveMicrobotSpawnChance > 6f)
		{
			Wall[15].material = NoPoster;
		}
		if (SpawnChance.TheTestSpawnChance <= 6f)
		{
			Wall[16].material = Poster[16];
		}
		else if (SpawnChance.TheTestSpawnChance > 6f)
		{
			Wall[16].material = NoPoster;
		}
		if (SpawnChance.HoneybunSpawnChance <= 6f)
		{
			Wall[17].material = Poster[17];
		}
		else if (SpawnChance.HoneybunSpawnChance > 6f)
		{
			Wall[17].material = NoPoster;
		}
		if (SpawnChance.BeepsterSpawnChance <= 6f)
		{
			Wall[18].material = Poster[18];
		}
		else if (SpawnChance.BeepsterSpawnChance > 6f)
		{
			Wall[18].material = NoPoster;
		}
		if (SpawnChance.EthanSpawnChance <= 6f)
		{
			Wall[19].material = Poster[19];
		}
		else if (SpawnChance.EthanSpawnChance > 6f)
		{
			Wall[19].material = NoPoster;
		}
	}
}
