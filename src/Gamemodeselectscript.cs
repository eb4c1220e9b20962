/*
 * Handles a menu button: on click it records the game mode named by this object in PlayerPrefs,
 * swaps the main canvas for the loading screen, and marks StartGame as selected.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Gamemodeselectscript : MonoBehaviour {
     
	private Button button; //Used to link to the button telling it what to do

	public GameObject LoadingScreen;
	public GameObject MainCanvas;

	public StartButton StartGame;

	         // Use this for initialization
	         void Start() {
		// Restores normal time scale when the menu starts, in case it was left at another value.
		Time.timeScale = 1f;
	              button = GetComponent<Button>();
	              button.onClick.AddListener(SelectedMode);
	         }
 
	         void SelectedMode() {
		// Any other object name leaves the stored CurrentGamemode value unchanged but still shows
		// the loading screen.
		if (gameObject.name == "Main Mode") {
			PlayerPrefs.SetString ("CurrentGamemode", "MainMode");
		} else if (gameObject.name == "Free Run") {
			PlayerPrefs.SetString ("CurrentGamemode", "FreeRun");
		}
		MainCanvas.SetActive (false);
		LoadingScreen.SetActive (true);
		StartGame.Selected = true;
	         }
}
