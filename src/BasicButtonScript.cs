/*
 * Shows the assigned screen GameObject when the attached Button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class BasicButtonScript : MonoBehaviour
{
	private Button button;
	public GameObject screen;
    void Start()
    {
		button = GetComponent<Button>();
		button.onClick.AddListener(OpenScreen);
    }

	void OpenScreen()
	{
		screen.SetActive(true);
	}

}
