/*
 * Swaps the attached UI Image's sprite to OnOverImage in OnHover, and OnHoverAway restores the
 * sprite it had at Start.
 */
using UnityEngine;

public class ButtonhoverScript : MonoBehaviour
{
    public Sprite OnOverImage;
	private Sprite OnOverAwayImage;
	private Sprite curImage;

	void Start()
    {
		curImage = this.GetComponent<UnityEngine.UI.Image>().sprite; // retrieves the default sprite image
		// The default sprite is saved only once, so OnHoverAway always restores the sprite from
		// Start.
		OnOverAwayImage = curImage;
	}

	public void OnHover()
	{
		this.GetComponent<UnityEngine.UI.Image>().sprite = OnOverImage;
	}

	public void OnHoverAway()
	{
		this.GetComponent<UnityEngine.UI.Image>().sprite = OnOverAwayImage;
	}
}
