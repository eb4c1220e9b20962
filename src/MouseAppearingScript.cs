/*
 * Shows a cursor object while the centre of the screen points at something interactable within
 * reach, and hides it otherwise. Each frame it casts a ray from Camera.main through the screen
 * centre. It then checks, in order, the tags Door, Item, Notebook, Button and GreenLocker, then
 * several object names, each with a reach of 10 or 15 units from the player.
 */
using UnityEngine;

public class MouseAppearingScript : MonoBehaviour
{
    public GameObject MouseCursor;
    public Transform playerTransform;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Ray ray = Camera.main.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2, 0));
        // The ray has no length or layer limit, so only the first collider hit matters; a door
        // behind a wall never shows the cursor. Distance is measured to the hit object's
        // transform, not the hit point, so a door whose origin is 16 units away stays hidden even
        // if its surface is 5 away.
        if (Physics.Raycast(ray, out var hit) && hit.collider.tag == "Door" & Vector3.Distance(playerTransform.position, hit.transform.position) <= 15f)
        {
            MouseCursor.SetActive(true);
        }
        else if (Physics.Raycast(ray, out hit) && hit.collider.tag == "Item" & Vector3.Distance(playerTransform.position, hit.transform.position) <= 10f)
        {
            MouseCursor.SetActive(true);
        }
        else if (Physics.Raycast(ray, out hit) && hit.collider.tag == "Notebook" & Vector3.Distance(playerTransform.position, hit.transform.position) <= 10f)
        {
            MouseCursor.SetActive(true);
        }
        else if (Physics.Raycast(ray, out hit) && hit.collider.tag == "Button" & Vector3.Distance(playerTransform.position, hit.transform.position) <= 15f)
        {
            MouseCursor.SetActive(true);
        }
        else if (Physics.Raycast(ray, out hit) && hit.collider.tag == "GreenLocker" & Vector3.Distance(playerTransform.position, hit.transform.position) <= 10f)
        {
            MouseCursor.SetActive(true);
        }
        else if (Physics.Raycast(ray, out hit) && hit.collider.name == "E4404" & Vector3.Distance(playerTransform.position, hit.transform.position) <= 10f)
        {
            MouseCursor.SetActive(true);
        }
        else if (Physics.Raycast(ray, out hit) && hit.collider.name == "Frannie the Fairy" & Vector3.Distance(playerTransform.position, hit.transform.position) <= 10f)
        {
            MouseCursor.SetActive(true);
        }
        else if (Physics.Raycast(ray, out hit) && hit.collider.name == "WaterFountain" & Vector3.Distance(playerTransform.position, hit.transform.position) <= 15f)
        {
            MouseCursor.SetActive(true);
        }
        else if (Physics.Raycast(ray, out hit) && hit.collider.name == "Circuit Breaker" & Vector3.Distance(playerTransform.position, hit.transform.position) <= 15f)
        {
            MouseCursor.SetActive(true);
        }
        else
        {
            // This covers no hit, any other object, or a match that is too far away.
            MouseCursor.SetActive(false);
        }
    }
}
