using UnityEngine;

public class ConveyorBeltControllerScript : MonoBehaviour
{
	public bool Opposite;
    // Start is called before the first frame update
    void Start()
    {
		Opposite = false;
	}

	/// <summary>
	/// Flips the belt direction on each call.
	/// </summary>
	public void ConveyorTurn()
	{
		if(!Opposite)
		{
			Opposite = true;
		} 
		else if(Opposite)
		{
			Opposite = false;
		}
	}
}
