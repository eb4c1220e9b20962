using UnityEngine;
using UnityEngine.SceneManagement;

public class CreditSlideScript : MonoBehaviour
{
	public float delay;
	public bool started;
	public Animator Credits;
	public AudioSource audioDevice;

	// Start is called before the first frame update
	void Start()
    {
		// The credits start 8.9 seconds in. The scene ends once the audio stops.
		delay = 8.9f;
		started = false;
    }

    // Update is called once per frame
    void Update()
    {
		if(delay > 0 & !started)
		{
			delay -= 1f * Time.deltaTime;
		}
		if(delay <= 0 & !started)
		{
			started = true;
			Credits.SetTrigger("Start");
		}
		// The audio must already be playing when the credits start, or the menu loads straight
		// away.
		if(!audioDevice.isPlaying & started)
		{
			SceneManager.LoadScene("Main menu");
		}
    }
}
