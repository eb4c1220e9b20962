/*
 * Placed on a door, this rolls a number from 0 to 5 and locks the door's SwingingDoorScript for
 * the event's remaining ActiveTime when the door-broke event starts with a roll of 2 or less. That
 * is roughly a 40% chance. The lock happens at most once per run, and the roll is redone during
 * the lead-in.
 */
using UnityEngine;

public class MovingDoorBrokeByEvent : MonoBehaviour
{
    public MovingDoorBroke MovingDoorBrokeEvent;
    public float BrokeOrNot;
    public bool Chosen;
    // Start is called before the first frame update
    void Start()
    {
        BrokeOrNot = Random.Range(0f, 5f);
    }

    // Update is called once per frame
    void Update()
    {
        // The roll changes every frame of the lead-in, so the one that counts is from the last
        // frame before started becomes true.
        if (MovingDoorBrokeEvent.MovingDoorBrokeEventActive == true & MovingDoorBrokeEvent.started == false)
        {
            BrokeOrNot = Random.Range(0f, 5f);
        }
        if (MovingDoorBrokeEvent.MovingDoorBrokeEventActive == true & MovingDoorBrokeEvent.started == true & BrokeOrNot <= 2f & Chosen == false)
        {
            Chosen = true;
            gameObject.GetComponent<SwingingDoorScript>().LockDoor(MovingDoorBrokeEvent.ActiveTime);
        }
        // This matches on every idle frame, not only after a run, so Chosen stays false and the
        // roll is refreshed until the next event.
        if (MovingDoorBrokeEvent.MovingDoorBrokeEventActive == false & MovingDoorBrokeEvent.started == false)
        {
            Reset();
        }
    }
    void Reset()
    {
        Chosen = false;
        BrokeOrNot = Random.Range(0f, 5f);
    }
}
