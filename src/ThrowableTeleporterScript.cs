/*
 * A thrown projectile that flies straight along its forward axis. When it enters a collider whose
 * GameObject name is in its list, it moves the player to its own position, has the game controller
 * play the teleport sound and destroys itself. Names are matched exactly, so an object under any
 * other name does not teleport the player.
 */
using UnityEngine;

public class ThrowableTeleporterScript : MonoBehaviour
{
    public float speed;
    public PlayerScript player;
    public Transform playerTransform;

    private Rigidbody rb;

    public GameControllerScript gc;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // Velocity is rewritten every frame in Update, so the speed and heading stay fixed
        // whatever forces act between frames.
        rb.velocity = transform.forward * speed;
    }

    void Update()
    {
        rb.velocity = transform.forward * speed;
    }

    /// <summary>
    /// Unity calls this only when one of the two colliders is a trigger.
    /// </summary>
    public void OnTriggerEnter(Collider other) 
    {
        if(other.transform.name == "Wall")
        {
            // Only the position is set; the player's rotation is left as it was.
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            // Destroy with zero delay removes the object at the end of the frame, so the later
            // checks in this call still run; since the names all differ, at most one branch
            // matches.
            Destroy(gameObject,0f);
        }   
        // Numbered copies count as separate names and each must be listed; a "Wall (3)" would not
        // teleport the player.
        if(other.transform.name == "Wall (1)")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "Wall (2)")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }  
        if(other.transform.name == "BSODAMachine")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "SafetyScissorsMachine")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "CrazyMachine")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "ZestyMachine")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "DepositMachine")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "LunchTable")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "Tree")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "LaserBarrier")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "PushToRejectGate")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "Desk")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "StudentDesk&Chair")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "TTBlocker")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "Locker")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "GreenLocker")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        // The leading underscore is part of the name and must match as written.
        if(other.transform.name == "_Barrier")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "MerryGoRound")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "Elevate")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "Elevate2")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "Elevate3")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "Elevate4")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "Polygon")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "RoundTable")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
        if(other.transform.name == "WaterFountain")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();

            Destroy(gameObject,0f);
        }
    }
}
