/*
 * Drives a hand projectile that flies along its forward axis and ends in one of two ways. It
 * either hits scenery and is destroyed at once, or it snatches a pickup. Start and Update keep the
 * Rigidbody velocity tied to speed. OnTriggerEnter picks the outcome from the exact name of the
 * touched object, and FixedUpdate shows the sprite that matches grabbed. After a snatch, the hand
 * stops, hands an item number to the game controller, and destroys itself once a one-second
 * lifespan runs out in Update.
 */
using UnityEngine;

public class GrabGunHandScript : MonoBehaviour
{
    /// <summary>
    /// Seconds left before a hand that has grabbed something is destroyed; each pickup branch sets
    /// it to 1, and it only counts down while grabbed is true.
    /// </summary>
    public float lifeSpanGrab;
    /// <summary>
    /// Becomes true once a pickup is snatched; it stops the hand, swaps the sprite and starts the
    /// lifespan countdown.
    /// </summary>
    public bool grabbed;
    /// <summary>
    /// The Inspector value is used only by Start and the first Update; after that, Update
    /// overwrites it with 70 or 0.
    /// </summary>
    public float speed;
    public SpriteRenderer spriteImage;
    public Sprite HandNormal;
    public Sprite HandGrabbed;
    /// <summary>
    /// Fetched in Start, so a Rigidbody must be on the same GameObject for the velocity lines to
    /// work.
    /// </summary>
    private Rigidbody rb;
    /// <summary>
    /// Must be assigned before any trigger fires, because every wall and pickup branch calls into
    /// it.
    /// </summary>
    public GameControllerScript gc;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // Launches the hand right away, so it already moves on the first physics step before any
        // Update runs.
        rb.velocity = transform.forward * speed;
        grabbed = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Reassigned every frame, so collisions never change the hand's path. Because this line
        // reads speed before the branch below updates it, the hand still moves at 70 in the frame
        // where grabbed first turns true and only stops on the next frame.
        rb.velocity = transform.forward * speed;

        if (!grabbed)
        {
            // Flying speed is fixed at 70 here, whatever the Inspector held.
            speed = 70f;
        }

        else if (grabbed)
        {
            // Zero speed holds the hand where it snatched the item while the lifespan runs out.
            speed = 0f;
        }

        if (grabbed)
        {
            // At 60 frames per second each frame subtracts about 0.0167, so the one-second
            // lifespan lasts roughly 60 frames.
            if (lifeSpanGrab > 0)
            {
                lifeSpanGrab -= 1f * Time.deltaTime;
            }

            // The non-short-circuit & evaluates both sides, and grabbed is already true inside
            // this block. Clearing grabbed before Destroy means the other blocks see the hand as
            // not grabbed for the rest of this frame; Destroy itself takes effect at the end of
            // the frame.
            if (lifeSpanGrab <= 0 & grabbed)
            {
                grabbed = false;
                Destroy(gameObject);
            }
        }
    }

    /// <summary>
    /// The sprite follows grabbed on the physics tick, so the grabbed image can appear up to one
    /// fixed timestep after the snatch.
    /// </summary>
    private void FixedUpdate()
    {
        if (!grabbed)
        {
            spriteImage.sprite = HandNormal;
        }

        else if (grabbed)
        {
            spriteImage.sprite = HandGrabbed;
        }
    }

    /// <summary>
    /// Each check is a separate if that compares the exact GameObject name, which is case-sensitive
    /// and counts spaces and suffixes. A renamed or duplicated scene object, such as "Wall (3)",
    /// matches none of them and lets the hand pass. Since the names differ, at most one branch runs
    /// per call.
    /// </summary>
    public void OnTriggerEnter (Collider other)
    {
        // Scenery hits play the bong through the controller and destroy the hand without checking
        // grabbed, so a hand still counting down its lifespan is also removed on contact.
        if (other.transform.name == "Wall") {
            gc.BongSoundPlayed();
            Destroy(gameObject);
        }

        if (other.transform.name == "Wall (1)") {
            gc.BongSoundPlayed();
            Destroy (gameObject);
        }

        if (other.transform.name == "Wall (2)") {
            gc.BongSoundPlayed();
            Destroy(gameObject);
        }

        if (other.transform.name == "BSODAMachine") {
            gc.BongSoundPlayed();
            Destroy(gameObject);
        }

        if (other.transform.name == "SafetyScissorsMachine") {
            gc.BongSoundPlayed();
            Destroy(gameObject);
        }

        if (other.transform.name == "CrazyMachine") {
            gc.BongSoundPlayed();
            Destroy(gameObject);
        }

        if (other.transform.name == "ZestyMachine") {
            gc.BongSoundPlayed();
            Destroy(gameObject);
        }

        if (other.transform.name == "DepositMachine") {
            gc.BongSoundPlayed();
            Destroy(gameObject);
        }

        if (other.transform.name == "Tree") {
            gc.BongSoundPlayed();
            Destroy(gameObject);
        }

        if (other.transform.name == "LaserBarrier") {
            gc.BongSoundPlayed();
            Destroy(gameObject);
        }

        if (other.transform.name == "PushToRejectGate") {
            gc.BongSoundPlayed();
            Destroy(gameObject);
        }

        if (other.transform.name == "TTBlocker") {
            gc.BongSoundPlayed();
            Destroy(gameObject);
        }

        if (other.transform.name == "Locker") {
            gc.BongSoundPlayed();
            Destroy(gameObject);
        }

        if (other.transform.name == "GreenLocker") {
            gc.BongSoundPlayed();
            Destroy(gameObject);
        }

        if (other.transform.name == "_Barrier") {
            gc.BongSoundPlayed();
            Destroy(gameObject);
        }

        if (other.transform.name == "Elevate") {
            gc.BongSoundPlayed();
            Destroy(gameObject);
        }

        if (other.transform.name == "Elevate2") {
            gc.BongSoundPlayed();
            Destroy(gameObject);
        }

        if (other.transform.name == "Elevate3") {
            gc.BongSoundPlayed();
            Destroy(gameObject);
        }

        if (other.transform.name == "Elevate4") {
            gc.BongSoundPlayed();
            Destroy(gameObject);
        }

        if (other.transform.name == "Polygon") {
            gc.BongSoundPlayed();
            Destroy(gameObject);
        }

        if (other.transform.name == "WaterFountain") {
            gc.BongSoundPlayed();
            Destroy(gameObject);
        }

        // Every pickup branch follows the same pattern: the pickup is deactivated rather than
        // destroyed, the controller receives an item number, and the hand is frozen with a
        // one-second lifespan. If another pickup enters the trigger while grabbed, its branch runs
        // as well and resets the lifespan to 1.
        if (other.transform.name == "Pickup_EnergyFlavoredZestyBar") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            // The fixed item numbers in the branches below run from 1 to 30. The present draws a
            // random number instead, and the ruler uses a separate controller call.
            gc.CollectItem(1);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_YellowDoorLock") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(2);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_Key") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(3);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_BSODA") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(4);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_Quarter") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(5);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_Tape") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(6);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_AlarmClock") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(7);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_WD-3D") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(8);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_SafetyScissors") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(9);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_ColyderpDoll") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(10);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_BigOlBoots") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(11);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_Present") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            // Random.Range with float bounds gives a value from 1 to 29, which RoundToInt turns
            // into a whole number; for example 28.6 becomes 29. The end values 1 and 29 only
            // collect half-width intervals (1.0–1.5 and 28.5–29.0), so each comes up about half as
            // often as the numbers between them. Item 30 never comes from a present.
            int v = Mathf.RoundToInt(Random.Range(1f, 29f));
            gc.CollectItem(v);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_DangerousTeleporter") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(12);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_Apple") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(13);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_CameraFlash") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(14);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_GPS") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(15);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_Muffin") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(16);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_AudioPlayer") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(17);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_ThrowableTeleporter") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(18);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_ChalkEraser") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(19);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_Whistle") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(20);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_NameTag") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(21);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_Lockpick") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(22);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_GoldenCoin") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(23);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_IceMelter") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(24);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_MathBook") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(25);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_WaterBucket") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(26);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_HoneyComb") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(27);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_GrabGun") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(28);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        // This name contains a space, and the scene object must match it character for character.
        if (other.transform.name == "Pickup_E4404 Remote") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(29);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_Airhorn") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            gc.CollectItem(30);
            lifeSpanGrab = 1f;
            grabbed = true;
        }

        if (other.transform.name == "Pickup_Ruler") {
            gc.SnatchSoundPlayed();
            other.transform.gameObject.SetActive(false);
            // Unlike the other pickups, the ruler goes through FoundRuler instead of CollectItem,
            // but it still stops the hand and starts the same one-second countdown.
            gc.FoundRuler();
            lifeSpanGrab = 1f;
            grabbed = true;
        }
    }
}
