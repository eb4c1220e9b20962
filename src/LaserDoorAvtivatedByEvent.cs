/*
 * Drives LaserBarrier from LaserDoorEvent.started. While the event is idle, a roll from 0–5 is
 * redrawn every frame; once started, that roll is frozen. A roll of 3 or less raises the barrier
 * for the whole event, roughly a 60% chance.
 */
using UnityEngine;

public class LaserDoorAvtivatedByEvent : MonoBehaviour
{
    public float LaserDoorActivateChance;

    public LaserDoorEvent LaserDoorEvent;

    public GameObject LaserBarrier;

    void Start()
    {
        LaserDoorActivateChance = UnityEngine.Random.Range(0f, 5f);
    }
    void Update()
    {
        if(!LaserDoorEvent.started)
        {
            LaserDoorActivateChance = UnityEngine.Random.Range(0f, 5f);
        }

        if(LaserDoorEvent.started)
        {
            if (LaserDoorActivateChance <= 3f)
            {
                LaserBarrier.SetActive(true);
            }
            else
            {
                LaserBarrier.SetActive(false);
            }
        }
        else if(!LaserDoorEvent.started)
        {
            LaserBarrier.SetActive(false);
        }
    }
}
