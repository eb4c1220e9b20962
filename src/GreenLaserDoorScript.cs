/*
 * Keeps a laser barrier on or off. The LaserDoorEvent forces it off while started, and the two
 * button methods toggle it only when that event is not running. Update settles the flag, and
 * FixedUpdate copies it onto the barrier's active state.
 */
using UnityEngine;

public class GreenLaserDoorScript : MonoBehaviour
{
    public bool LaserDeactivated;
    public float LaserToggleTimer;
    public LaserDoorEvent LaserDoorEvent;
    public GameObject LaserBarrier;
    public AudioSource audioDevice;
    public AudioClip LaserSound;

    // Start is called before the first frame update
    void Start()
    {
        audioDevice = GetComponent<AudioSource>();
        LaserDeactivated = false;
    }

    // Update is called once per frame
    void Update()
    {
         // This countdown only advances while the door event is not running.
         if (LaserToggleTimer > 0 & !LaserDoorEvent.started) {
            LaserToggleTimer -= 1f * Time.deltaTime;
         }

         // The two else branches reassign the value the flag already holds. As a result, a barrier
         // switched off by the event stays off after the event ends until LaserActivatedByButtons
         // is called.
         if (LaserDoorEvent.started & !LaserDeactivated) {
            LaserDeactivated = true;
         }

         else if (!LaserDoorEvent.started & !LaserDeactivated) {
             LaserDeactivated = false;
         }

         else if (!LaserDoorEvent.started & LaserDeactivated) {
             LaserDeactivated = true;
         }
    }

    private void FixedUpdate() {
        if (LaserDeactivated) {
            LaserBarrier.SetActive(false);
        }

        else if (!LaserDeactivated) {
            LaserBarrier.SetActive(true);
        }
    }

    public void LaserDeactivatedByButtons() {
        // Refused while the event runs or when the barrier is already off, so repeated presses
        // don't replay the sound.
        if (!LaserDoorEvent.started && !LaserDeactivated) {
            audioDevice.PlayOneShot(LaserSound);
            LaserToggleTimer = 3;
            LaserDeactivated = true;
        }
    }

    public void LaserActivatedByButtons() {
        if (!LaserDoorEvent.started && LaserDeactivated) {
            audioDevice.PlayOneShot(LaserSound);
            LaserToggleTimer = 3;
            LaserDeactivated = false;
        }
    }
}
