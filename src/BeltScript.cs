using UnityEngine;

public class BeltScript : MonoBehaviour
{
	public Transform WanderBelt;
	public Transform WanderBelt2;
	public ConveyorBeltControllerScript cbc;
	public PlayerScript player;
	public Transform playerTransform;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
		if (cbc.Opposite == false)
		{
			// The player is pushed toward the z of whichever end matches the belt direction,
			// keeping its own x and a fixed height of 4.
			player.BeltWander = new Vector3(playerTransform.position.x, 4, WanderBelt.position.z);
		} else if (cbc.Opposite == true)
		{
			player.BeltWander = new Vector3(playerTransform.position.x, 4, WanderBelt2.position.z);
		}
	}
}
