using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the round's state: the five inventory slots, notebooks, the mode and the HUD texts.
/// </summary>
public class GameControllerScript : MonoBehaviour
{
	public int[] item = new int[5];
	public int notebooks;
	public bool spoopMode;
	public bool RulerFound;
	public string Gamemode;
	public string CustomMode;

	public Text notebookCount;
	public Text itemText;

	public GameObject Frannie;
	public CursorControllerScript cursorController;

	private AudioSource audioDevice;
	public AudioClip aud_Bong;
	public AudioClip aud_Snatch;
	public AudioClip aud_Teleport;

	void Start()
	{
		audioDevice = GetComponent<AudioSource>();
		// Gamemodeselectscript saves the mode chosen on the menu under this key.
		Gamemode = PlayerPrefs.GetString("CurrentGamemode");
	}

	/// <summary>
	/// Puts the item in the first empty slot; with every slot taken nothing changes.
	/// </summary>
	public void CollectItem(int item_ID)
	{
		for (int i = 0; i < item.Length; i++)
		{
			if (item[i] == 0)
			{
				item[i] = item_ID;
				return;
			}
		}
	}

	public void LoseItem(int id)
	{
		item[id] = 0;
	}

	public void FoundRuler()
	{
		RulerFound = true;
	}

	public void BongSoundPlayed()
	{
		audioDevice.PlayOneShot(aud_Bong);
	}

	public void SnatchSoundPlayed()
	{
		audioDevice.PlayOneShot(aud_Snatch);
	}

	public void TeleportSoundPlayed()
	{
		audioDevice.PlayOneShot(aud_Teleport);
	}

	public void DespawnFrannie()
	{
		Frannie.SetActive(false);
	}

	/// <summary>
	/// The wish menu and the learning game are worked with the mouse, so the cursor is freed.
	/// </summary>
	public void ActivateWishMenu()
	{
		cursorController.UnlockCursor();
	}

	public void ActivateLearningGame()
	{
		cursorController.UnlockCursor();
	}
}
