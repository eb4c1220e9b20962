/*
 * Plays one randomly chosen welcome clip on start.
 */
using UnityEngine;

public class TutorBaldiQuoteScript : MonoBehaviour
{
    public AudioClip[] BAL_Welcome = new AudioClip[7];

    public int RandomQuote;

    AudioSource audioDevice;

    // Start is called before the first frame update
    void Start()
    {
        audioDevice = GetComponent<AudioSource>();

        // Rounding a float in 0 to 6 gives indices 0 through 6, with 0 and 6 chosen about half as
        // often as the others.
        RandomQuote = Mathf.RoundToInt(Random.Range(0f,6f));

        Play();
    }

    void Play()
    {
        audioDevice.PlayOneShot(BAL_Welcome[RandomQuote]);
    }
}
