using UnityEngine;

public class DebugFirstPrizeScript : MonoBehaviour {
	public Transform player;
	public Transform first;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Each forward axis is rounded, so forward (0.8,0,0.6) places it at offset (+3,0,+3).
		transform.position = first.position + new Vector3(Mathf.RoundToInt(first.forward.x),0,Mathf.RoundToInt(first.forward.z))*3;
	}
}
