using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays a closing speech on the player entering, then loads the credits once it finishes.
/// </summary>
public class SunnySpeech : MonoBehaviour
{
    public GameObject AmbienceSound;
    public AudioSource audioDevice;

    bool played;

    // Start is called before the first frame update
    void Start()
    {
        played = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Relies on played being set in the same call as Play, so this cannot fire before the
        // speech starts.
        if(audioDevice.isPlaying == false && played == true)
        {
            SceneManager.LoadScene("EndCredit");
        }
    }

    private void OnTriggerEnter(Collider other) 
    {
        if(other.name == "Player" && played == false)
        {
            audioDevice.Play();
            AmbienceSound.SetActive(false);
            played = true;
        }
    }
}
