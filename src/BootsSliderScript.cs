/*
 * Copies the player's BootsTimer into the slider value every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class BootsSliderScript : MonoBehaviour
{
	public Slider BootsTimer;
	public PlayerScript player;

	void Start()
    {

    }

    void Update()
    {
        BootsTimer.value = player.BootsTimer;
    }
}
