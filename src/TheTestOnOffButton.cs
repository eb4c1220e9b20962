/*
 * Steps the shared TheTestOnOff setting down or up according to this object's name, OffButton or
 * OnButton. The value is loaded from PlayerPrefs in Start, saved rounded every frame and clamped
 * by TheTestOnOffScript.
 */
using UnityEngine;
using UnityEngine.UI;

public class TheTestOnOffButton : MonoBehaviour
{
    public TheTestOnOffScript TheTestOnOff;
    Button button;
    void Start()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(ChangeAI);
        TheTestOnOff.DifficultySet = PlayerPrefs.GetFloat("TheTestOnOff");

    }

    void Update()
    {
        PlayerPrefs.SetFloat("TheTestOnOff", Mathf.RoundToInt(TheTestOnOff.DifficultySet));
    }

    void ChangeAI()
    {
        if (name == "OffButton")
        {
            // No clamp is applied here; TheTestOnOffScript pulls the value back into 0 to 1 on its
            // Update.
            TheTestOnOff.DifficultySet--;
        }
        else if (name == "OnButton")
        {
            TheTestOnOff.DifficultySet++;
        }
    }
}
