/*
 * Fills a description label for whichever mode button the pointer is over, chosen by the object's
 * name, and restores a prompt when the pointer leaves. The endless-mode text reads the "HighBooks"
 * high score on each hover, so it shows the latest stored value.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModeTextScript : MonoBehaviour
{
    public Text ModeText;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void OnHover()
    {
        // An object name outside these four leaves the text unchanged.
        if (name == "StoryButton")
        {
            ModeText.text = "Story Mode: Collect all 8 notebooks and get back to the Elevator to win.";
        }
        else if (name == "EndlessButton")
        {
            ModeText.text = "Endless Mode: Collect as many notebooks as you can!\nHigh Score: " + PlayerPrefs.GetInt("HighBooks") + " Notebooks";
        }
        else if (name == "CustomButton") {
            ModeText.text = "Custom Mode: Make your own challenge by setting which character you want to have in the school. Note that Baldi, Principal and Gotta Sweep will always be there!";
        }
        else if (name == "PauliguideButton")
        {
            ModeText.text = "Pauliguide House: Pay a visit to Pauliguide house to learn all the stuff in this game if you can't figure it out by your own.";
        }
    }

    public void OnHoverAway()
    {
        ModeText.text = "Hover on the image above to see the desciption on each mode.";
    }
}
