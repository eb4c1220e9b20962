using UnityEngine;
using UnityEngine.SceneManagement;

public class ExitTriggerScript : MonoBehaviour {
	//When the player touches this, the player gets moved to a new scene.

	public GameControllerScript gc;

	/// <summary>
	/// Requires at least 8 notebooks and a collider tagged Player.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		//A check for whether the player has collected the required notebooks.
		if(gc.notebooks>=8 && other.tag == "Player")
		{
			// Every branch loads Secret. Any Gamemode other than FreeRun or MainMode loads
			// nothing.
			if(gc.RulerFound) {
				if (gc.Gamemode == "FreeRun")
					SceneManager.LoadScene("Secret");
				else if (gc.Gamemode == "MainMode")
					SceneManager.LoadScene ("Secret");
			}
			else
			{
				if (gc.Gamemode == "FreeRun")
					SceneManager.LoadScene ("Secret");
				else if (gc.Gamemode == "MainMode")
					SceneManager.LoadScene ("Secret");
					
			}
		}

	}

}
