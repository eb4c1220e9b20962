using UnityEngine;

/// <summary>
/// Start copies the "CustomMode" string, written by the menu, into the game controller. While that
/// string is "True", Update rereads each character's on/off float from PlayerPrefs every frame.
/// CharacterSpawnChanceScript reads these fields when it rolls its chances.
/// </summary>
public class CustomModeChecker : MonoBehaviour
{
	public GameControllerScript gc;
	// Characters
	public float PT;
	public float BUL;
	public float Crafters;
	public float FirstPrize;
	public float TwoHeadedBaldi;
	public float Gifttany;
	public float SlenderBaldi;
	public float Laura;
	public float Chalkface;
	public float Plandy;
	public float CC;
	public float Cirno;
	public float ShadowBaldi;
	public float Frannie;
	public float MathChild;
	public float DaveMicrobot;
	public float TheTest;
	public float Honeybun;
	public float Beepster;
	public float Ethan;

	void Start()
	{
		// This must run before CharacterSpawnChanceScript's 0.2-second roll, which compares
		// gc.CustomMode with "True".
		gc.CustomMode = PlayerPrefs.GetString("CustomMode");
	}

	// Update is called once per frame
	void Update()
    {
		// Outside custom mode the fields keep their inspector values.
		if(gc.CustomMode == "True")
		{
			// Real Chars
			PT = PlayerPrefs.GetFloat("PTOnOff");
			BUL = PlayerPrefs.GetFloat("BULOnOff");
			Crafters = PlayerPrefs.GetFloat("ACOnOff");
			FirstPrize = PlayerPrefs.GetFloat("PrizeOnOff");
			TwoHeadedBaldi = PlayerPrefs.GetFloat("THBOnOff");
			Gifttany = PlayerPrefs.GetFloat("GifttanyOnOff");
			SlenderBaldi = PlayerPrefs.GetFloat("SlenderBaldiOnOff");
			Laura = PlayerPrefs.GetFloat("LauraOnOff");
			Chalkface = PlayerPrefs.GetFloat("ChalkfaceOnOff");
			Plandy = PlayerPrefs.GetFloat("PlandyOnOff");
			CC = PlayerPrefs.GetFloat("CCOnOff");
			Cirno = PlayerPrefs.GetFloat("CirnoOnOff");
			ShadowBaldi = PlayerPrefs.GetFloat("ShadowBaldiOnOff");
			Frannie = PlayerPrefs.GetFloat("FrannieOnOff");
			MathChild = PlayerPrefs.GetFloat("MathChildOnOff");
			DaveMicrobot = PlayerPrefs.GetFloat("DaveMicrobotOnOff");
			TheTest = PlayerPrefs.GetFloat("TheTestOnOff");
			Honeybun = PlayerPrefs.GetFloat("HoneybunOnOff");
			Beepster = PlayerPrefs.GetFloat("BeepsterOnOff");
			Ethan = PlayerPrefs.GetFloat("EthanOnOff");
		}
    }
}
