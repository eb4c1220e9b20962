using UnityEngine;

public class FloodTextureScript : MonoBehaviour {

	public float FloodSpeed;
	public MeshRenderer FloodTexture;
	
	public FloodEvent floodEvent;

	// Use this for initialization
	void Start () {
		FloodSpeed = 0.05f;
	}
	
	// Update is called once per frame
	void Update () {

		// The offset grows without limit with Time.time; at 0.05 per second it reaches 1.0, one
		// full texture repeat, after 20 seconds.
		float offset = Time.time * FloodSpeed;
 
		FloodTexture.material.SetTextureOffset("_MainTex", new Vector2(0, offset)); //1st float is X val	
	
	}
}
