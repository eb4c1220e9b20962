using UnityEngine;
using UnityEngine.UI;

public class DetentionTextScript : MonoBehaviour {
	public DoorScript door;
	Text text;
	// Use this for initialization
	void Start () {
		text = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		// Rounds up, so 0.2 seconds left still shows 1. The text clears at zero.
		if(door.lockTime>0)
			text.text = "You have detention! \n"+Mathf.CeilToInt(door.lockTime) + " seconds remain!";
		else
			text.text= string.Empty;
	}
}
