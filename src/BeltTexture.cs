using UnityEngine;

public class BeltTexture : MonoBehaviour
{
	public float BeltSpeed;
	public MeshRenderer ConveyorTexture;
	public ConveyorBeltControllerScript cbc;
	public Material Belt;
	public Material BeltOp;

	// Start is called before the first frame update
	void Start()
    {
        BeltSpeed = 0.7f;
    }

    // Update is called once per frame
    void Update()
    {
        // Offset comes from total time, not from accumulated speed, so flipping the sign jumps the
        // texture position instead of reversing it smoothly.
        float offset = Time.time * BeltSpeed;
        ConveyorTexture.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(0, offset));
    }

    void FixedUpdate()
	{
		if (cbc.Opposite == false)
		{
			// This overrides the 0.7 from Start on the first physics step.
			BeltSpeed = 0.8f;
			ConveyorTexture.sharedMaterial = Belt;
		} else if (cbc.Opposite == true)
		{
			BeltSpeed = -0.8f;
			ConveyorTexture.sharedMaterial = BeltOp;
		}
	}
}
