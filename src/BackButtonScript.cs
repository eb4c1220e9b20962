/*
 * Hides the assigned screen GameObject when the attached Button is clicked; BasicButtonScript does
 * the reverse.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackButtonScript : MonoBehaviour
{
	private Button button;
	public GameObject screen;
    void Start()
    {
		button = GetComponent<Button>();
		button.onClick.AddListener(CloseScreen);
    }

	void CloseScreen()
	{
		screen.SetActive(false);
	}
}
