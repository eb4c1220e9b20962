/*
 * Moves an NPC with a NavMeshAgent. Whenever it has nearly stopped, it picks a new hallway
 * destination about once a second, or heads to a fixed stand spot while the party event is
 * running. Update handles the speed, the freeze timer started by Freeze, stopping while the test
 * is spotted and activated, and which sprite is shown.
 */
using UnityEngine;
using UnityEngine.AI;

public class HoneybunScript : MonoBehaviour
{
    public bool BsodaBought;
    public float coolDown;
    public bool Frozen;
    public float FrozenTimer;
    public GameObject icicles;
    public Transform Cirno;
    public CirnoScript cirnoScript;
    public TheTestScript TheTest;
    public SpriteRenderer spriteImage;
    public Sprite WBsoda;
    public Sprite WHoneycomb;
    public Transform wanderTarget;
    public Transform HoneybunStandPlace;
    public AILocationSelectorScript wanderer;
    public FloodEvent FloodEvent;
    public PartyEvent PartyEvent;
    private NavMeshAgent agent;

    // Start is called before the first frame update
    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        BsodaBought = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The cooldown pauses while frozen or spotted, so no new destination is picked during
        // those times.
        if (coolDown > 0 & !Frozen & !TheTest.Spotted)
        {
            coolDown -= 1f * Time.deltaTime;
        }

        if (FloodEvent.started == true)
        {
            agent.speed = 13;
        }

        else
        {
            agent.speed = 18;
        }

        if (FrozenTimer > 0 & Frozen) {
            FrozenTimer -= Time.deltaTime;
        }

        // The agent is released here, but the check below runs in the same frame and stops it
        // again if the test condition holds.
        if (FrozenTimer <= 0 & Frozen) {
            Frozen = false;
            icicles.SetActive(false);
            agent.isStopped = false;
        }

        // & binds tighter than ||, so this reads as (Spotted and Activated) or Frozen.
        if (TheTest.Spotted & TheTest.Activated || Frozen)
        {
            agent.isStopped = true;
        }

        else {
            agent.isStopped = false;
        }
        
        if (!BsodaBought)
        {
            spriteImage.sprite = WBsoda;
        }

        else if (BsodaBought)
        {
            spriteImage.sprite = WHoneycomb;
        }
    }

    private void FixedUpdate()
    {
        // A speed of 1 or less counts as arrived or stuck. Because each pick sets coolDown to 1,
        // destinations change at most about once per second.
        if (agent.velocity.magnitude <= 1 && coolDown <= 0)
        {
            if (PartyEvent.started) {
                HoneybunGoParty();
            }
            else {
                Wander();
            }
        }
    }

    void Wander()
    {
        wanderer.GetNewTargetHallway();
        agent.SetDestination(wanderTarget.position);
        coolDown = 1f;
    }

    public void HoneybunGoParty()
    {
        agent.SetDestination(HoneybunStandPlace.position);
        coolDown = 1f;
    }

    public void Freeze() {
        // Only acts within 40 units of Cirno and when not already frozen, so a repeat call doesn't
        // reset the 10-second timer or set Hit again.
        if ((transform.position - Cirno.position).magnitude <= 40 && !Frozen) {
            Frozen = true;
            FrozenTimer = 10f;
            icicles.SetActive(true);
            agent.isStopped = true;
            cirnoScript.Hit = true;
        }
    }
}
