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
    }

    void StartGame()
    {
        // It acts only when the object is named "CustomButton". Any other object with this script
        // does nothing on click.
        if (this.name == "CustomButton")
        {
            CustomModeScreen.SetActive(true);
			BAL_Mainmenu.Stop();
			mus_Intro.Stop();
        }
    }
}
