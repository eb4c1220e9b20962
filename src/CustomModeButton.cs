using UnityEngine;
using UnityEngine.UI;

public class CustomModeButton : MonoBehaviour
{
	private Button button;
	public GameObject CustomModeScreen;

	public AudioSource BAL_Mainmenu;
	public AudioSource mus_Intro;

    // Start is called before the first frame update
    void Start()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(StartGame);
        // Custom mode is off until the custom screen is opened; CustomModeChecker reads this key.
        PlayerPrefs.SetString("CustomMode", "False");
    }

    void StartGame()
    {
        // It acts only when the object is named "CustomButton". Any other object with this script
        // does nothing on click.
        if (this.name == "CustomButton")
        {
            CustomModeScreen.SetActive(true);
            PlayerPrefs.SetString("CustomMode", "True");
			BAL_Mainmenu.Stop();
			mus_Intro.Stop();
        }
    }
}
