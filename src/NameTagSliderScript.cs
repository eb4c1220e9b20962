using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mirrors the player's name-tag timer on a slider every frame.
/// </summary>
public class NameTagSliderScript : MonoBehaviour
{
    public Slider NameTagTimer;
    public PlayerScript player;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        NameTagTimer.value = player.NameTagTimer;
    }
}
