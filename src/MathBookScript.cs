/*
 * Hands the book to baldi.ReadBook on contact and destroys it, or destroys it unread after 150 s
 * of scaled time.
 */
using UnityEngine;

public class MathBookScript : MonoBehaviour
{
    public float lifeSpan;
    public BaldiScript baldi;

    void Start()
    {
        lifeSpan = 150f;
    }

    void Update()
    {
        lifeSpan -= 1f * Time.deltaTime;
        if (lifeSpan < 0)
        {
            Destroy(gameObject, 0);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.transform.name == "Baldi" && !baldi.AppleEating && !baldi.ReadingBook)
        {
            baldi.ReadBook();
            Destroy(gameObject, 0f);
        }
    }
    /// <summary>
    /// OnTriggerEnter fires only on entry, so this repeats the check each physics step to catch
    /// Baldi becoming free while still inside the trigger.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if (other.transform.name == "Baldi" && !baldi.AppleEating && !baldi.ReadingBook)
        {
            baldi.ReadBook();
            Destroy(gameObject, 0f);
        }
    }
}
