/*
 * Plays a speech once when the player enters this trigger. After the clip finishes, it shows a
 * static overlay and sound loop and loads the "Secret2" scene 3 seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SpeechScript : MonoBehaviour
{
    public GameObject StaticLoop;
    public GameObject StaticScreen;
    public AudioSource audioDevice;
    public float SceneTeleportTimer;

    bool played;
    bool Teleporting;

    // Start is called before the first frame update
    void Start()
    {
        played = false;
        Teleporting = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(audioDevice.isPlaying == false && played == true)
        {
            StaticLoop.SetActive(true);
            StaticScreen.SetActive(true);

            // Teleporting makes the 3-second timer start only once, instead of being reset every
            // frame while the source stays silent.
            if(Teleporting == false)
            {
                SceneTeleportTimer = 3f;
                Teleporting = true;
            }
                
            if(SceneTeleportTimer > 0 && Teleporting == true)
                SceneTeleportTimer -= 1f * Time.deltaTime;
            if(SceneTeleportTimer <= 0 && Teleporting == true)
                SceneManager.LoadScene("Secret2");
        }
    }

    private void OnTriggerEnter(Collider other) 
    {
        // Matches the collider's GameObject name exactly; played stops a second entry from
        // restarting the clip.
        if(other.name == "Player" && played == false)
        {
            audioDevice.Play();
            played = true;
        }
    }
}
