/*
 * Manages three on/off values kept in statics and restored from "PTOnOff", "BULOnOff" and
 * "ACOnOff" at start. A click steps one value by one, selected by the button's name. FixedUpdate
 * clamps the values to 0–1, LateUpdate writes "On" or "Off" to the matching label, and Update
 * saves the rounded values every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnAndOffButton : MonoBehaviour
{
    private Button button;
    public Text PTText;
    public Text BULText;
    public Text ACText;
    /// <summary>
    /// The values are static, so a click on any instance changes what every instance shows and
    /// saves.
    /// </summary>
    public static float PT;
    public static float BUL;
    public static float AC;
    // Start is called before the first frame update
    void Start()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(AdjustDifficulty);
        PT = PlayerPrefs.GetFloat("PTOnOff");
        BUL = PlayerPrefs.GetFloat("BULOnOff");
        AC = PlayerPrefs.GetFloat("ACOnOff");
    }

    // Update is called once per frame
    void Update()
    {
        PlayerPrefs.SetFloat("PTOnOff", Mathf.RoundToInt(PT));
        PlayerPrefs.SetFloat("BULOnOff", Mathf.RoundToInt(BUL));
        PlayerPrefs.SetFloat("ACOnOff", Mathf.RoundToInt(AC));
    }

    void FixedUpdate()
    {
        // Clamping happens in FixedUpdate, which need not run every frame. Update can therefore
        // save an unclamped value such as 2 until the next physics step corrects it.
        if (PT <= 0f)
        {
            PT = 0f;
        } else if (PT >= 1f)
        {
            PT = 1f;
        }

        if (BUL <= 0f)
        {
            BUL = 0f;
        } else if (BUL >= 1f)
        {
            BUL = 1f;
        }

        if (AC <= 0f)
        {
            AC = 0f;
        } else if (AC >= 1f)
        {
            AC = 1f;
        }
    }

    void LateUpdate()
    {
        // Values between 0 and 1 match neither branch and leave the label as it was.
        if (PT == 0f)
        {
            PTText.text = "Off";
        } else if (PT == 1f)
        {
            PTText.text = "On";
        }
        if (BUL == 0f)
        {
            BULText.text = "Off";
        }
        else if (BUL == 1f)
        {
            BULText.text = "On";
        }
        if (AC == 0f)
        {
            ACText.text = "Off";
        }
        else if (AC == 1f)
        {
            ACText.text = "On";
        }
    }

    /// <summary>
    /// A name matches at most one pair. For example, "BULOnButton" raises BUL from 1 to 2, and the
    /// next FixedUpdate clamps it back to 1.
    /// </summary>
    void AdjustDifficulty() {
        if (name == "PTOffButton") {
            PT = PT - 1;
        } else if (name == "PTOnButton") {
            PT = PT + 1;
        }
        if (name == "BULOffButton")
        {
            BUL = BUL - 1;
        }
        else if (name == "BULOnButton")
        {
            BUL = BUL + 1;
        }
        if (name == "ACOffButton")
        {
            AC = AC - 1;
        }
        else if (name == "ACOnButton")
        {
            AC = AC + 1;
        }
    }
}
