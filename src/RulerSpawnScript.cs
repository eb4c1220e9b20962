using UnityEngine;

/// <summary>
/// Places this object 4 units above the point chosen by the wanderer.
/// </summary>
public class RulerSpawnScript : MonoBehaviour
{
	public AILocationSelectorScript wanderer;
	public Transform location;

	// Start is called before the first frame update
	void Start ()
	{
		// Must run first: it is expected to move location, which is read on the next line.
		wanderer.RulerSpawnpoint ();
		gameObject.transform.position = location.position + Vector3.up * 4f;
	}

	// Update is called once per frame
	void Update ()
	{
	}
}
