/*
 * Handles both buttons of a try-again prompt and tells them apart by GameObject name. "YesButton"
 * fades out and loads "ElevatorIntro" after 0.917 seconds, while "NoButton" loads "Main menu" at
 * once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TryAgainOptionScript : MonoBehaviour
{
    Button button;
    public float ContinueTimer;
    public bool Selected;

    public Transform optionTransform;
    public Animator Fade;

    void Start()
    {
        // Frees and shows the cursor so the buttons can be clicked.
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;

        button = GetComponent<Button>();
        button.onClick.AddListener(Chosen);

        Selected = false;
        ContinueTimer = 0.917f;
    }

    void Update()
    {
        if(ContinueTimer > 0 && Selected == true)
        {
            ContinueTimer -= 1f * Time.deltaTime;
        }
        if(ContinueTimer <= 0 && Selected == true)
        {
            SceneManager.LoadScene("ElevatorIntro");
        }
    }

    void Chosen()
    {
        if(name == "YesButton" && Selected == false)
        {
            Fade.SetTrigger("FadeOut");

            // Moving the options far below the view hides them without deactivating anything, so
            // this script's Update keeps running the timer.
            optionTransform.position = new Vector3(0,-1000,0);

            // Selected starts the countdown and makes further clicks do nothing.
            Selected = true;
        }
        else if(name == "NoButton" && Selected == false)
        {
            optionTransform.position = new Vector3(0,-1000,0);

            SceneManager.LoadScene("Main menu");
        }
    }
}
