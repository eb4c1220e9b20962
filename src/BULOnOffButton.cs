/*
 * Lets a UI button step the shared BULOnOffScript value down or up by one, depending on the
 * button's object name. It loads the stored "BULOnOff" preference at start and writes the rounded
 * value back every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class BULOnOffButton : MonoBehaviour
{
    public BULOnOffScript BULOnOff;
    private Button button;
    // Start is called before the first frame update
    void Start()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(ChangeAI);
        BULOnOff.DifficultySet = PlayerPrefs.GetFloat("BULOnOff");
    }

    // Update is called once per frame
    void Update()
    {
        PlayerPrefs.SetFloat("BULOnOff", Mathf.RoundToInt(BULOnOff.DifficultySet));
    }

    void ChangeAI()
    {
        // A click does nothing on an object named anything other than "OffButton" or "OnButton".
        // BULOnOffScript.Update clamps the stepped value into 0 to 1.
        if (name == "OffButton")
        {
            BULOnOff.DifficultySet = BULOnOff.DifficultySet - 1;
        }
        else if (name == "OnButton")
        {
            BULOnOff.DifficultySet = BULOnOff.DifficultySet + 1;
        }
    }
}
