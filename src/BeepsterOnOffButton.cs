/*
 * Lets a UI button lower or raise the BeepsterOnOffScript value by one, chosen by the button's
 * object name. It reads the "BeepsterOnOff" preference at start and stores the rounded value every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class BeepsterOnOffButton : MonoBehaviour
{
    public BeepsterOnOffScript BeepsterOnOff;
    private Button button;
    // Start is called before the first frame update
    void Start()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(ChangeAI);
        BeepsterOnOff.DifficultySet = PlayerPrefs.GetFloat("BeepsterOnOff");
    }

    // Update is called once per frame
    void Update()
    {
        PlayerPrefs.SetFloat("BeepsterOnOff", Mathf.RoundToInt(BeepsterOnOff.DifficultySet));
    }

    void ChangeAI()
    {
        // Clicking any object not named "OffButton" or "OnButton" changes nothing.
        // BeepsterOnOffScript.Update clamps the result to the 0–1 range.
        if (name == "OffButton")
        {
            BeepsterOnOff.DifficultySet = BeepsterOnOff.DifficultySet - 1;
        }
        else if (name == "OnButton")
        {
            BeepsterOnOff.DifficultySet = BeepsterOnOff.DifficultySet + 1;
        }
    }
}
