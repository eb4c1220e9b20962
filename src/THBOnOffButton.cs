/*
 * Steps the shared THBOnOff setting down or up according to this object's name, OffButton or
 * OnButton. The value is loaded from PlayerPrefs in Start, saved rounded every frame and clamped
 * by THBOnOffScript.
 */
using UnityEngine;
using UnityEngine.UI;

public class THBOnOffButton : MonoBehaviour
{
    public THBOnOffScript THBOnOff;
    Button button;
    void Start()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(ChangeAI);
        THBOnOff.DifficultySet = PlayerPrefs.GetFloat("THBOnOff");

    }

    void Update()
    {
        PlayerPrefs.SetFloat("THBOnOff", Mathf.RoundToInt(THBOnOff.DifficultySet));
    }

    void ChangeAI()
    {
        if (name == "OffButton")
        {
            // No clamp is applied here; THBOnOffScript pulls the value back into 0 to 1 on its
            // Update.
            THBOnOff.DifficultySet--;
        }
        else if (name == "OnButton")
        {
            THBOnOff.DifficultySet++;
        }
    }
}
