using UnityEngine;
using UnityEngine.UI;

public class MouseSliderScript : MonoBehaviour
{
    public Slider slider;

    // Start is called before the first frame update
    void Start()
    {
        slider = GetComponent<Slider>();
        // A stored value of exactly 10 is bumped to 20 before the slider reads it.
        if (PlayerPrefs.GetFloat("MouseSensitivity") == 10f) {
            PlayerPrefs.SetFloat("MouseSensitivity", 20f);
        }
        slider.value = PlayerPrefs.GetFloat("MouseSensitivity");
    }

    // Update is called once per frame
    void Update()
    {
        // Writes the slider value to prefs every frame so the setting is kept without a save step.
        PlayerPrefs.SetFloat("MouseSensitivity", slider.value);
    }
}
