using UnityEngine;

public class WaterFountainScript : MonoBehaviour
{
	public PlayerScript player;
	public Transform playerposition;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
		if (Input.GetMouseButtonDown(0) && Time.timeScale != 0)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit raycastHit;
			// Only a click on this fountain counts, with the player within 15 units of it.
			if (Physics.Raycast(ray, out raycastHit) && raycastHit.transform.name == "WaterFountain" && raycastHit.transform == this.transform && Vector3.Distance(playerposition.position, this.transform.position) < 15 && player.stamina < 100)
			{
				player.stamina = 100;
			}
		}
	}
}
