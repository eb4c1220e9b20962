using UnityEngine;

public class FacultyTriggerScript : MonoBehaviour {

	public PlayerScript ps;
	private BoxCollider hitBox;
	// Use this for initialization
	void Start () {
		hitBox = GetComponent<BoxCollider> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerStay(Collider other)
	{
		//If the player is present in the faculty hall without a name tag, their guilt is reset for being there.
		if(other.gameObject.CompareTag("Player") && !ps.NameTagActive) {
			// Repeats each physics step the player stays, until they leave or wear a name tag.
			ps.ResetGuilt("faculty",1f);
		}
	}
}
