/*
 * Drives a wandering NavMeshAgent that calls out when it has line of sight to the player, alerting
 * the BaldiScript to the player's position. During a party event it heads to a fixed stand place
 * instead of wandering. Update runs the timers, sets the speed and decides whether the agent is
 * stopped. FixedUpdate handles the call-out and picks a new destination once the agent has nearly
 * stopped and coolDown has run out. Freeze works only within 40 units of Cirno.
 */
using UnityEngine;
using UnityEngine.AI;

public class TwoHeadedBaldiScript : MonoBehaviour
{
    public float coolDown;
    public float tellCool;

    public bool Frozen;
    public float FrozenTimer;
    public GameObject icicles;

    public Transform Cirno;
    public CirnoScript cirnoScript;
    
    public TheTestScript TheTest;
    public PlayerScript playerScript;

    public Transform wanderTarget;
    public Transform player;
    public Transform TwoHeadedBaldiStandPlace;
    public AILocationSelectorScript wanderer;
    public FloodEvent FloodEvent;
    public PartyEvent PartyEvent;
    public BaldiScript baldiScript;

    NavMeshAgent agent;

    public AudioSource audioDevice;

    public AudioClip aud_OverHere;

    // Start is called before the first frame update
    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        audioDevice = GetComponent<AudioSource>();

        Wander();
    }

    // Update is called once per frame
    void Update()
    {
        // The cooldown pauses while frozen or while the test figure has the player spotted, which
        // delays the next destination choice.
        if(coolDown > 0 && Frozen == false && TheTest.Spotted == false)
        {
            coolDown -= 1f * Time.deltaTime;
        }

        if(tellCool > 0)
        {
            tellCool -= 1f * Time.deltaTime;
        }

        // Speed is rewritten every frame: 12 while a flood has started, 20 otherwise.
        if(FloodEvent.started)
        {
            agent.speed = 12;
        }
        else if(!FloodEvent.started)
        {
            agent.speed = 20;
        }

        if(FrozenTimer > 0 && Frozen == true)
        {
            FrozenTimer -= Time.deltaTime;
        }
        if(FrozenTimer <= 0 && Frozen == true)
        {
            Frozen = false;
            icicles.SetActive(false);
            agent.isStopped = false;
        }

        // Runs after the thaw step, so this rule decides isStopped for the frame.
        if((TheTest.Spotted == true && TheTest.Activated) || Frozen)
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
        Vector3 fwd = (player.position - transform.position);
        if (Physics.Raycast(transform.position+Vector3.up*2, fwd, out RaycastHit hit, Mathf.Infinity, 3, QueryTriggerInteraction.Ignore))
        {
            // A call-out needs the ray's first hit to be the player within 110 units, the
            // 20-second tellCool spent and the player's name tag inactive.
            if(hit.transform.tag == "Player" && (transform.position - player.position).magnitude <= 110 && tellCool <= 0 && playerScript.NameTagActive == false)
            {
                audioDevice.PlayOneShot(aud_OverHere);
                if(baldiScript.isActiveAndEnabled)
                {
                    // Hear is only called while baldiScript is active and enabled.
                    baldiScript.Hear(player.transform.position,1);
                }
                tellCool = 20;
            }
        } 

        // A new destination is chosen once the agent is almost still (speed at most 1) and the
        // one-second coolDown from the last choice has passed; during a party it keeps
        // re-targeting the stand place.
        if(agent.velocity.magnitude <= 1 && coolDown <= 0)
        {
            if(this.PartyEvent.started)
            {
                TwoHeadedBaldiGoParty();
            }
            else
            {
                Wander();
            }
        }
    }

    void Wander()
    {
        wanderer.GetNewTarget();
        agent.SetDestination(wanderTarget.position);
        coolDown = 1f;
    }

    public void TwoHeadedBaldiGoParty()
    {
        agent.SetDestination(TwoHeadedBaldiStandPlace.position);
        coolDown = 1f;
    }

    public void Freeze()
    {
        if((transform.position - Cirno.position).magnitude <= 40)
        {
            // A second call while frozen neither extends the freeze nor sets Hit again.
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
