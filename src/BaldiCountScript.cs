/*
 * At start, hands the count clip and then the ready-or-not clip to the attached AudioQueueScript,
 * in that order.
 */
using UnityEngine;

public class BaldiCountScript : MonoBehaviour
{
    public AudioClip aud_Count;
    public AudioClip aud_ReadyOrNot;
    private AudioQueueScript audioQueue;
    private AudioSource audioDevice;

    void Start()
    {
        audioQueue = GetComponent<AudioQueueScript>();
        audioDevice = GetComponent<AudioSource>();
        Count();
    }

    private void Count()
    {
        audioQueue.QueueAudio(aud_Count);
        audioQueue.QueueAudio(aud_ReadyOrNot);
    }
}
