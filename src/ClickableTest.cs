using UnityEngine;

public class ClickableTest : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		// A left click hitting any object named MathNotebook hides this one.
		if (Input.GetMouseButtonDown(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit) && hit.transform.name=="MathNotebook")
		{
			gameObject.SetActive(false);
		}
	}
}
