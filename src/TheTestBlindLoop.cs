/*
 * Plays a start clip, then after a one-second delay switches the same AudioSource to a looping
 * clip; TheTestScript calls Play when a blind starts and Stop when it ends.
 */
using UnityEngine;

public class TheTestBlindLoop : MonoBehaviour
{
    public AudioClip aud_BlindStart;
    public AudioClip aud_BlindLoop;

    private AudioSource audioDevice;

    public bool played;
    public float DelayTime;

    // Start is called before the first frame update
    void Start()
    {
        audioDevice = GetComponent<AudioSource>();
        played = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(played == true)
        {
            if(DelayTime > 0)
            {
                DelayTime -= 1f * Time.deltaTime;
            }
            // Starts the loop only once the source is idle; with loop on, later frames see it
            // playing and leave it alone.
            if(DelayTime <= 0 && audioDevice.isPlaying == false)
            {
                audioDevice.clip = aud_BlindLoop;
                audioDevice.loop = true;
                audioDevice.Play();
            }
        }
    }

    public void Play()
    {
        DelayTime = 1f;
        played = true;
        audioDevice.PlayOneShot(aud_BlindStart);
    }

    public void Stop()
    {
        // Clearing played keeps Update from restarting the loop after Stop.
        played = false;
        audioDevice.loop = false;
        audioDevice.Stop();
    }
}
