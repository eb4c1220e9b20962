/*
 * Connects a UI button to the ChalkfaceOnOffScript value, subtracting or adding one according to
 * the button's object name. It loads "ChalkfaceOnOff" from preferences at start and saves the
 * rounded value each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChalkfaceOnOffButton : MonoBehaviour
{
    public ChalkfaceOnOffScript ChalkfaceOnOff;
    private Button button;
    // Start is called before the first frame update
    void Start()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(ChangeAI);
        ChalkfaceOnOff.DifficultySet = PlayerPrefs.GetFloat("ChalkfaceOnOff");
    }

    // Update is called once per frame
    void Update()
    {
        PlayerPrefs.SetFloat("ChalkfaceOnOff", Mathf.RoundToInt(ChalkfaceOnOff.DifficultySet));
    }

    void ChangeAI()
    {
        // Object names other than "OffButton" and "OnButton" make the click a no-op.
        // ChalkfaceOnOffScript.Update clamps any stepped value back into 0 to 1.
        if (name == "OffButton")
        {
            ChalkfaceOnOff.DifficultySet = ChalkfaceOnOff.DifficultySet - 1;
        }
        else if (name == "OnButton")
        {
            ChalkfaceOnOff.DifficultySet = ChalkfaceOnOff.DifficultySet + 1;
        }
    }
}
