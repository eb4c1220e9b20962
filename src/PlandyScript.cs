/*
 * Moves a NavMeshAgent character that wanders, heads to a fixed spot during the party event, and
 * drops bear traps. Update counts down the move cooldown and the trap timer, sets speed from the
 * flood event, and stops the agent while it is frozen or spotted. FixedUpdate picks a new
 * destination once the agent has nearly stopped. Freeze only takes effect within 40 units of
 * Cirno.
 */
using UnityEngine;
using UnityEngine.AI;

public class PlandyScript : MonoBehaviour
{
    private NavMeshAgent agent;

    public float coolDown;
    public float PlaceTimer;
    public bool Frozen;
    public float FrozenTimer;
    public GameObject icicles;

    public Transform Cirno;
    public CirnoScript cirnoScript;

    public TheTestScript TheTest;

    public AILocationSelectorScript wanderer;
    public Transform wanderTarget;

    public Transform player;
    public Transform PlandyStandPlace;
    public Transform BearTrapPlacer; 

    public PlayerScript playerScript;

    public FloodEvent FloodEvent;
    public PartyEvent PartyEvent;

    public GameObject BearTrap;

    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        PlaceTimer = Random.Range(50f, 80f);
    }

    void Update()
    {
        
        //Cooldown
        if(coolDown > 0f & Frozen == false & !TheTest.Spotted)
        {
            coolDown -= 1f * Time.deltaTime;
        }

        // The trap timer only runs while the player is more than 20 units away and no party,
        // freeze or spotting is in effect.
        if((transform.position - player.position).magnitude > 20f & !PartyEvent.started & PlaceTimer > 0f & !Frozen & !TheTest.Spotted)
        {
            PlaceTimer -= 1f * Time.deltaTime;
        }

        // A trap is placed and the timer rerolled to 60–90 s in the same frame, so there is one
        // trap per expiry; the first wait is 50–80 s from Start.
        if(PlaceTimer <= 0f)
        {
            GameObject bearTrap;
            bearTrap = Instantiate(BearTrap, BearTrapPlacer.position, transform.rotation);
            bearTrap.GetComponent<BeartrapScript>().player = playerScript;
            PlaceTimer = Random.Range(60f, 90f);
        }
         

        if(FloodEvent.started)
        {
            agent.speed = 18f;
        }
        else if(!FloodEvent.started)
        {
            agent.speed = 23f;
        }

        if (FrozenTimer > 0f & Frozen == true)
        {
            FrozenTimer -= 1f * Time.deltaTime;
        }

        if (FrozenTimer <= 0f & Frozen == true)
        {
            Frozen = false;
            icicles.SetActive(false);
            agent.isStopped = false;
        }


        // & binds tighter than ||, so this reads (Spotted and Activated) or Frozen; in every other
        // case isStopped is cleared each frame.
        if (TheTest.Spotted & TheTest.Activated || Frozen == true)
        {
            agent.isStopped = true;
        }

        else
        {
            agent.isStopped = false;
        }
    }
    //Physics
    private void FixedUpdate()
    {
        // A velocity at or under 1 counts as arrived or stuck. The 1 s coolDown set after each new
        // destination keeps the agent from re-pathing on every physics step.
        if(agent.velocity.magnitude <= 1f & coolDown <= 0f)
        {

            if(PartyEvent.started)
            {
                PlandyGoParty();
            }
            else
            {
                Wander();
            }
        }

    }

    private void Wander()
    {
        wanderer.GetNewTarget();
        agent.SetDestination(wanderTarget.position);
        coolDown = 1f;
    }

    //Wanderer but for Party
    public void PlandyGoParty()
    {
        agent.SetDestination(PlandyStandPlace.position);
        coolDown = 1f;
    }

    public void Freeze()
    {
        // Ignored while already frozen, so repeated calls do not extend the 10-second freeze.
        if((transform.position - Cirno.position).magnitude <= 40f & Frozen == false)
        {
            Frozen = true;
            FrozenTimer = 10f;
            icicles.SetActive(true);
            agent.isStopped = true;
            cirnoScript.Hit = true;
        }
    }
}
