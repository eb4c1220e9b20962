/*
 * Button handler that starts Paulor's goodbye; the leaving check keeps a second click from
 * restarting the farewell clip.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauliguideBackButton : MonoBehaviour
{
    private Button button;
    public PaulorSpeechScript PaulorSpeech;

    void Start()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(Back);
    }

    void Back()
    {
        if (!PaulorSpeech.leaving)
        {
            PaulorSpeech.Leaving();
        }
        
    }
}
