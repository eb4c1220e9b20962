/*
 * Drives a chaser that paths straight at the player with a NavMeshAgent. It halts whenever it is
 * on screen, stunned or frozen, or while the test figure has the player spotted and is activated.
 * Start picks chase speeds from the notebook count. Update runs the teleport, stun, freeze and
 * cooldown timers and decides whether the agent is stopped. FixedUpdate re-targets the player and
 * sets the agent speed, and LateUpdate refreshes Visible for the next frame to read. Flashed and
 * Freeze are public hooks through which other code starts a stun or a freeze.
 */
using UnityEngine;
using UnityEngine.AI;

public class SlenderBaldiScript : MonoBehaviour
{

    /// <summary>
    /// Written each LateUpdate; while true the chaser stands still, its teleport countdown pauses,
    /// and Flashed is allowed to stun it.
    /// </summary>
    public bool Visible;
    public bool Stunning;
    /// <summary>
    /// Seconds of stun left; Stunning and the sprite are derived from it every Update.
    /// </summary>
    public float StunTimer;

    public float coolDown;
    public float TeleportTimer;
    /// <summary>
    /// Seconds after a teleport during which the countdown does not run and no further teleport
    /// fires.
    /// </summary>
    public float TeleportCool;

    public float currentSpeed;
    public float currentSlowSpeed;

    public bool Frozen;
    public float FrozenTimer;
    public GameObject icicles;

    public Transform Cirno;
    public CirnoScript cirnoScript;

    public TheTestScript TheTest;
    public AudioSource staticSound;

    public Renderer SlenderBaldiRenderer;
    public SpriteRenderer spriteImage;
    public Sprite Normal;
    public Sprite Stunned;
    
    public Transform wanderTarget;
    public Transform player;
    public AILocationSelectorScript wanderer;
    public FloodEvent FloodEvent;
    public GameControllerScript gc;

    NavMeshAgent agent;
    public Animator Static;

    public AudioSource audioDevice;
    public AudioClip SB_Teleport;

    // Start is called before the first frame update
    void Start()
    {
        agent = GetComponent<NavMeshAgent>();

        audioDevice = GetComponent<AudioSource>();

        // The first teleport comes after 60 to 120 seconds of eligible time, since the countdown
        // only ticks under the conditions checked in Update.
        TeleportTimer = Random.Range(60f,120f);

        TargetPlayer();

        // Each notebook adds 2 to both speeds: 0 gives 10 and 6, 3 gives 16 and 12, 6 gives 22 and
        // 18. Any other count keeps the values set in the Inspector.
        if(gc.notebooks == 0)
        {
            currentSpeed = 10f;
            currentSlowSpeed = 6f;
        }
        else if(gc.notebooks == 1)
        {
            currentSpeed = 12f;
            currentSlowSpeed = 8f;
        }
        else if(gc.notebooks == 2)
        {
            currentSpeed = 14f;
            currentSlowSpeed = 10f;
        }
        else if(gc.notebooks == 3)
        {
            currentSpeed = 16f;
            currentSlowSpeed = 12f;
        }
        else if(gc.notebooks == 4)
        {
            currentSpeed = 18f;
            currentSlowSpeed = 14f;
        }
        else if(gc.notebooks == 5)
        {
            currentSpeed = 20f;
            currentSlowSpeed = 16f;
        }
        else if(gc.notebooks == 6)
        {
            currentSpeed = 22f;
            currentSlowSpeed = 18f;
        }
    }

    //while Slender Baldi not visible, he'll teleport depending on a random timer
    void Update()
    {
        // The countdown only runs while the player is more than 40 units away and the chaser is
        // off screen, not stunned and out of teleport cooldown.
        if((transform.position - player.position).magnitude > 40 && Visible == false && TeleportTimer > 0 && TeleportCool <= 0 && Stunning == false)
        {
            TeleportTimer -= 1f * Time.deltaTime;
        }

        if(coolDown > 0 && Frozen == false && TheTest.Spotted == false)
        {
            coolDown -= 1f * Time.deltaTime;
        }

        // Teleport re-rolls TeleportTimer, and the 30-second TeleportCool then blocks both this
        // branch and the countdown until it runs out.
        if(TeleportTimer <= 0 && TeleportCool <= 0)
        {
            Teleport();
            audioDevice.PlayOneShot(SB_Teleport);
            Static.SetTrigger("Static");
            TeleportCool = 30;
        }
        if(TeleportCool > 0)
        {
            TeleportCool -= 1f * Time.deltaTime;
        }
        if(StunTimer > 0)
        {
            StunTimer -= 1f * Time.deltaTime;
        }

        // Because Stunning is derived from the timer, any code that sets StunTimer above zero
        // stuns the chaser on the next frame.
        if(StunTimer > 0)
        {
            spriteImage.sprite = Stunned;
            Stunning = true;
        }
        else if(StunTimer <= 0)
        {
            spriteImage.sprite = Normal;
            Stunning = false;
        }

        // Keeps the static loop in step with pausing: it pauses while time is stopped and resumes
        // as soon as timeScale is above zero.
        if(staticSound.isPlaying && Time.timeScale == 0)
        {
            staticSound.Pause();
        }
        else if(Time.timeScale > 0)
        {
            staticSound.UnPause();
        }

        if(FrozenTimer > 0 && Frozen == true)
        {
            FrozenTimer -= Time.deltaTime;
        }
        // Thaws once the 10 seconds set by Freeze run out; the stop rule at the end of Update
        // still applies in the same frame.
        if(FrozenTimer <= 0 && Frozen == true)
        {
            Frozen = false;
            icicles.SetActive(false);
            agent.isStopped = false;
        }

        // These caps are applied every frame, so nothing can push the speeds past 29 and 25 for
        // longer than one frame.
        if(currentSpeed > 29)
        {
            currentSpeed = 29;
        }

        if(currentSlowSpeed > 25)
        {
            currentSlowSpeed = 25;
        }

        // Runs after the thaw step, so this rule has the final say on isStopped each frame.
        if(Frozen || Stunning || Visible || (TheTest.Spotted == true && TheTest.Activated))
        {
            agent.isStopped = true;
        }
        else
        {
            agent.isStopped = false;
        }
    }

    void FixedUpdate()
    {
        // The destination is refreshed every physics step, so the path follows the player's
        // current position.
        if(!Stunning)
        {
            TargetPlayer();
        }

        if(Visible == false && StunTimer <= 0)
        {
            // Unity's implicit bool check lets this run with no FloodEvent assigned; while a flood
            // has started, the slower speed is used.
            if(this.FloodEvent && this.FloodEvent.started)
            {
                agent.speed = currentSlowSpeed;
            }
            else
            {
                agent.speed = currentSpeed;
            }
        }else
        {
            agent.speed = 0;
        }
    }

    void LateUpdate()
    {
        // isVisible is true when any camera renders the chaser, including the editor's Scene view;
        // the distance test is false only when both positions coincide.
        if((transform.position - player.position).magnitude > 0 && SlenderBaldiRenderer.isVisible)
        {
            Visible = true;
        }else
        {
            Visible = false;
        }
    }

    void TargetPlayer()
    {
        agent.SetDestination(player.position);
        coolDown = 1f;
    }

    public void Teleport()
    {
        // Re-rolls the next teleport countdown to 60 to 120 seconds.
        TeleportTimer = Random.Range(60f, 120f);

        wanderer.GetNewTargetHallway();
        agent.Warp(wanderTarget.position);

        // Keeps picking hallway targets until the chaser lands at least 50 units from the player;
        // each Warp moves transform.position at once, so the loop test sees the new spot.
        while((transform.position - player.position).magnitude < 50)
        {
            wanderer.GetNewTargetHallway();
            agent.Warp(wanderTarget.position);
        }
    }

    public void Flashed()
    {
        Vector3 fwd = (player.position - transform.position);
        // The ray starts 2 units above the chaser's origin and must hit the player first. The stun
        // also needs the player within 100 units and the chaser on screen and not already stunned.
        if (Physics.Raycast(transform.position+Vector3.up*2, fwd, out RaycastHit hit, Mathf.Infinity, 3, QueryTriggerInteraction.Ignore))
        {
            if(hit.transform.tag == "Player" && (transform.position - player.position).magnitude <= 100 && Stunning == false && Visible == true)
            {
                // Stuns for 30 to 40 seconds; Update and FixedUpdate carry out the stop and the
                // sprite change.
                StunTimer = Random.Range(30f,40f);
            }
        }
    }

    public void Freeze()
    {
        // Works only within 40 units of Cirno; a second call while frozen neither resets the timer
        // nor sets Hit again.
        if((transform.position - Cirno.position).magnitude <= 40)
        {
            if(Frozen == false)
            {
                Frozen = true;
                FrozenTimer = 10;
                icicles.SetActive(true);
                agent.isStopped = true;
                cirnoScript.Hit = true;
            }
        }
    }
}
