using UnityEngine;

public class ColyderpDollDetectorScript : MonoBehaviour
{
	public Transform player;
    // Start is called before the first frame update
    void Start()
    {
		// After this first frame, Update keeps the detector 16 units above the player.
		transform.position = player.position;
    }

    // Update is called once per frame
    void Update()
    {
		// Player Double Position
        transform.position = player.position + new Vector3(0, 16, 0);
    }
}
