/*
 * Moves a NavMesh character that wanders, chases the player when a raycast sees them, and walks to
 * a party spot while the party event has started. Update counts down three timers (the 30 s
 * MathCool after a math game or wire cut, the retarget coolDown and the 10 s freeze) and stops the
 * agent while frozen. FixedUpdate picks the destination each physics step, and LateUpdate shows
 * the cut-wires sprite while disappoint is set. WireCut, Freeze and ActivateMath are entry points
 * called from elsewhere that set these timers.
 */
using UnityEngine;
using UnityEngine.AI;

public class MathChildScript : MonoBehaviour
{
    public AudioClip[] mc_spotted = new AudioClip[2];
    public AudioClip mc_cutWires;
    public float MathCool;
    public bool MathDone;
    public bool Frozen;
    public bool playerSpotted;
    public bool playerSeen;
    public bool disappoint;
    public float FrozenTimer;
    private AudioSource audioDevice;
    public SpriteRenderer SpriteImage;
    public Sprite WithWires;
    public Sprite CutWires;
    public GameObject icicles;
    public GameObject LearningGame;
    private NavMeshAgent agent;
    public Transform Cirno;
    public GameControllerScript gc;
    public BaldiScript bsc;
    public CirnoScript cirnoScript;
    public TheTestScript TheTest;
    public PlayerScript playerScript;
    public Transform player;
    public Transform wanderTarget;
    public AILocationSelectorScript wanderer;
    public FloodEvent FloodEvent;
    public PartyEvent PartyEvent;
    public Transform MathChildPartyStandPlace;
    public float coolDown;

    // Start is called before the first frame update
    void Start()
    {
        audioDevice = GetComponent<AudioSource>();
        agent = GetComponent<NavMeshAgent>();
        MathDone = false;
        disappoint = false;
        Wander();
    }

    // Update is called once per frame
    void Update()
    {
        if (MathCool > 0f & MathDone)
        {
            MathCool -= 1f * Time.deltaTime;
        }
        // Once MathCool runs out, both flags clear. This re-enables chasing and restores the wired
        // sprite.
        if (MathCool <= 0f & MathDone)
        {
            MathDone = false;
            disappoint = false;
        }
        // The retarget delay is held while frozen or while the test is spotted, so the character
        // does not pick a new goal while stopped.
        if (coolDown > 0f & Frozen == false & TheTest.Spotted == false)
        {
            coolDown -= 1f * Time.deltaTime;
        }
        // This runs every frame and so replaces the speeds that Wander and TargetPlayer set. The
        // result is 12 during the flood unless chasing, otherwise 18.
        if (FloodEvent.started == true & playerSpotted == false)
        {
            agent.speed = 12f;
        } else
        {
            agent.speed = 18f;
        }
        if (FrozenTimer > 0f & Frozen)
        {
            FrozenTimer -= Time.deltaTime;
        }
        // The agent resumes when the 10 s freeze timer ends. The block below re-stops it if the
        // test is still spotted and activated.
        if (FrozenTimer <= 0f & Frozen)
        {
            Frozen = false;
            icicles.SetActive(false);
            agent.isStopped = false;
        }
        // & binds tighter than |, so this reads (Spotted & Activated) | Frozen. Freezing alone
        // stops the agent.
        if (TheTest.Spotted & TheTest.Activated | Frozen) {
            agent.isStopped = true;
        } else {
            agent.isStopped = false;
        }
    }

    void FixedUpdate()
    {
        Vector3 direction = (player.position - transform.position);
        // Layer mask 3 means layers 0 and 1 only; && after the Raycast keeps hitInfo from being
        // read when the ray misses.
        if (Physics.Raycast(transform.position + Vector3.up * 2f, direction, out var hitInfo, float.PositiveInfinity, 3, QueryTriggerInteraction.Ignore) && hitInfo.transform.tag == "Player" & MathCool <= 0f & MathDone == false & playerScript.NameTagActive == false)
        {
            playerSeen = true;
            TargetPlayer();
        }
        else if (playerSeen == true & coolDown <= 0f)
        {
            playerSeen = false;
            if (PartyEvent.started == true)
            {
                MathChildGoParty();
            } else
            {
                Wander();
            }
        } else if (agent.velocity.magnitude <= 1f & coolDown <= 0f) {
            if (PartyEvent.started == true)
            {
                MathChildGoParty();
            }
            else
            {
                Wander();
            }
        }
    }

    void LateUpdate()
    {
        if (disappoint == true)
        {
            SpriteImage.sprite = CutWires;
        }
        else if (disappoint == false)
        {
            SpriteImage.sprite = WithWires;
        }
    }

    void Wander()
    {
        wanderer.GetNewTarget();
        agent.SetDestination(wanderTarget.position);
        playerSpotted = false;
        if (FloodEvent.started == true)
        {
            agent.speed = 8f;
        } else {
            agent.speed = 14f;
        }
        coolDown = 1f;
    }
    void TargetPlayer()
    {
        agent.SetDestination(player.position);
        coolDown = 0.2f;
        if (FloodEvent.started == true)
        {
            agent.speed = 11f;
        }
        else
        {
            agent.speed = 17f;
        }
        // The spotted sound plays only on the first sighting; Wander clears playerSpotted so the
        // next chase plays it again.
        if (playerSpotted == false)
        {
            playerSpotted = true;
            // Rounding a 0–1 random value gives index 0 or 1 for the two-clip array. For example,
            // 0.3 gives 0 and 0.7 gives 1.
            int spottedSound = Mathf.RoundToInt(Random.Range(0f, 1f));
                audioDevice.PlayOneShot(mc_spotted[spottedSound]);
        }
    }
    public void WireCut()
    {
        MathCool = 30f;
        MathDone = true;
        disappoint = true;
        // Stop cuts off any clip already playing so the wire-cut sound is heard alone.
        audioDevice.Stop();
        audioDevice.PlayOneShot(mc_cutWires);
    }
    public void MathChildGoParty()
    {
        agent.SetDestination(MathChildPartyStandPlace.position);
        coolDown = 1f;
    }

    public void Freeze()
    {
        // Freezing needs Cirno within 40 units and the character not already frozen, so repeat
        // calls don't restart the 10 s timer.
        if ((transform.position - Cirno.position).magnitude <= 40f & Frozen == false)
        {
            Frozen = true;
            FrozenTimer = 10f;
            icicles.SetActive(true);
            agent.isStopped = true;
            cirnoScript.Hit = true;
        }
    }

    public void ActivateMath()
    {
        gc.ActivateLearningGame();
        // Sets the same 30 s chase lockout as WireCut, but leaves disappoint false, so the sprite
        // stays wired.
        MathCool = 30f;
        MathDone = true;
        GameObject NewGame = Instantiate(LearningGame);
        NewGame.GetComponent<MathGameScript>().gc = gc;
        NewGame.GetComponent<MathGameScript>().baldiScript = bsc;
        // The player's position is a Vector3 value taken at spawn time, so later movement does not
        // update it.
        NewGame.GetComponent<MathGameScript>().playerPosition = player.position;
    }

}
