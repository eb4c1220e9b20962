using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the game's first scene once a mode has been selected and the loading screen is shown.
/// </summary>
public class StartButton : MonoBehaviour
{
	public bool Selected;
	bool Loading;

	void Update()
	{
		// Gamemodeselectscript sets Selected; Loading makes the scene load only once.
		if (Selected && !Loading)
		{
			Loading = true;
			SceneManager.LoadScene("ElevatorIntro");
		}
	}
}
