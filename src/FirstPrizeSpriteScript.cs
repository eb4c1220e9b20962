using UnityEngine;

public class FirstPrizeSpriteScript : MonoBehaviour {


	public Sprite[] sprites = new Sprite[16];

	public float debug = 0;
	public int angle = 0;
	public float angleF = 0;
	private SpriteRenderer sprite;
	public Transform cam;
	public Transform body;
	// Use this for initialization
	void Start () {
		sprite = GetComponent<SpriteRenderer> ();
	}

	// Update is called once per frame
	void Update () {
		//Uses the camera's position and the body's orientation to find the relative angle.
		angleF = Mathf.Atan2 (cam.position.z - body.position.z, cam.position.x - body.position.x) * Mathf.Rad2Deg;
		// Atan2 gives -180..180. This keeps it in 0..360, so after adding yaw the sum stays under
		// 720.
		if (angleF < 0) angleF += 360f;
		debug = body.eulerAngles.y;
		angleF += body.eulerAngles.y;
		// Each sprite covers 22.5 degrees. 350 rounds to 16, which wraps to 0.
		angle = Mathf.RoundToInt (angleF / 22.5f);
		//This loop ensures that the rotations are within 0~15;
		while(angle<0 || angle>=16)
			angle += (int)(-16*Mathf.Sign(angle));

		//Uses the rotations to pick a sprite.
		sprite.sprite = sprites [angle];
	}
}
