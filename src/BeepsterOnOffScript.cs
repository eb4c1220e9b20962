/*
 * Keeps a 0/1 toggle loaded from the "BeepsterOnOff" preference. Every frame it saves the toggle
 * rounded, clamps it into 0–1 and sets the label to red "Off" or green "On".
 */
using UnityEngine;
using UnityEngine.UI;

public class BeepsterOnOffScript : MonoBehaviour
{
    public Text DifficultyText;
    public float DifficultySet;
    // Start is called before the first frame update
    void Start()
    {
        DifficultySet = PlayerPrefs.GetFloat("BeepsterOnOff");
    }

    // Update is called once per frame
    void Update()
    {
        // Saving runs before clamping, so a value a button just pushed to -1 is stored as -1 for
        // that frame. The clamp corrects it to 0 before the next save.
        PlayerPrefs.SetFloat("BeepsterOnOff", Mathf.RoundToInt(DifficultySet));
        if (DifficultySet <= 0f)
        {
            DifficultySet = 0f;
        } else if (DifficultySet >= 1f)
        {
            DifficultySet = 1f;
        }
        DifficultyCheck();
    }

    public void DifficultyCheck() {
        // A value between 0 and 1 matches neither branch, so the label keeps its previous text and
        // colour.
        if (DifficultySet == 0f)
        {
            DifficultyText.text = "Off";
            DifficultyText.color = Color.red;
        }
        else if (DifficultySet == 1f)
        {
            DifficultyText.text = "On";
            DifficultyText.color = Color.green;
        }
    }
}
