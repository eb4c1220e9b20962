using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Loads the "PauliguideHouse" scene when clicked; the scene must be in the build settings.
/// </summary>
public class PauliguideHouseButtonScript : MonoBehaviour
{
    Button button;
    // Start is called before the first frame update
    void Start()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(Go);
    }

    void Go()
    {
        SceneManager.LoadScene("PauliguideHouse");
    }
}
