/*
 * Waits 7 seconds after the scene starts, then loads the EndSlideshow scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FreeRunWinScript : MonoBehaviour {

	private float delay;

	// Use this for initialization
	void Start () {
		delay = 7f;
	}

	void Update () {
		delay -= Time.deltaTime;
		if (delay <= 0) {
			SceneManager.LoadScene ("EndSlideshow");
		}
	}
}
