using UnityEngine;
using UnityEngine.SceneManagement;

public class CreditSkip : MonoBehaviour
{
	private float exitTime;
    // Start is called before the first frame update
    void Start()
    {
		exitTime = 1f;
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(KeyCode.Escape))
		{
			// Unscaled time lets holding Escape for one second skip the credits even while the
			// game is paused.
			exitTime -= Time.unscaledDeltaTime;
			if (exitTime <= 0)
			{
				SceneManager.LoadScene("Main menu");
			}
		}
		else
		{
			// Letting go of Escape restarts the full one second hold.
			exitTime = 1f;
		}
    }
}
