/*
 * Holds the TheTestOnOff setting, saving it to PlayerPrefs, clamping it to 0 or 1 and showing Off
 * in red or On in green.
 */
using UnityEngine;
using UnityEngine.UI;

public class TheTestOnOffScript : MonoBehaviour
{
    public Text DifficultyText;
    public float DifficultySet;
    void Start()
    {
        // A missing key reads as 0, so the setting starts Off.
        DifficultySet = PlayerPrefs.GetFloat("TheTestOnOff");
    }

    void Update()
    {
        PlayerPrefs.SetFloat("TheTestOnOff", Mathf.RoundToInt(DifficultySet));
        if (DifficultySet <= 0)
        {
            DifficultySet = 0f;
        }
        else if (DifficultySet >= 1)
        {
            DifficultySet = 1f;
        }

        DifficultyCheck();
    }

    public void DifficultyCheck()
    {
        // Values strictly between 0 and 1 match neither branch and leave the label as it was.
        if (DifficultySet == 0)
        {
            DifficultyText.text = "Off";
            DifficultyText.color = Color.red;
        }
        else if (DifficultySet == 1)
        {
            DifficultyText.text = "On";
            DifficultyText.color = Color.green;
        }
    }
}
