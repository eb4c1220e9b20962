using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Slides a UI image on screen while Active is set and off screen after 45 seconds, resetting the
/// timer for the next activation. Each frame it compares Baldi.ColyderpStage with four flags and
/// fires the matching animator trigger once per change of stage.
/// </summary>
public class ColyderpDollScript : MonoBehaviour
{
	public RectTransform image;
	public bool Active;
	public bool Stage1Anim;
	public bool Stage2Anim;
	public bool Stage3Anim;
	public bool Stage4Anim;

	public Animator Stage;

	public float ActiveTimer;

	public BaldiScript Baldi;
	// Start is called before the first frame update
	void Start()
    {
		// Stage1Anim stays false here, so a stage of 1 on the first Update fires Stage1 again.
		Stage.SetTrigger("Stage1");
		ActiveTimer = 45f;
		Active = false;
		Stage1Anim = false;
		Stage2Anim = false;
		Stage3Anim = false;
		Stage4Anim = false;
	}

    // Update is called once per frame
    void Update()
    {
		if(ActiveTimer > 0 & Active)
		{
			ActiveTimer -= Time.deltaTime;
		}
		if(ActiveTimer <= 0 & Active)
		{
			ActiveTimer = 45f;
			Active = false;
		}
        
		if(Active)
		{
		    // Only the y position differs between the two states: 81.9 when visible, and -200 to
		    // park the image off screen.
		    image.anchoredPosition = new Vector3(-76.6f, 81.9f, 0f);
		}
		else if(!Active)
		{
		    image.anchoredPosition = new Vector3(-76.6f, -200f, 0f);
		}

		// Setting one flag and clearing the other three lets a later return to any stage fire its
		// trigger again. A stage outside 1–4 fires nothing and keeps the flags.
		if (Baldi.ColyderpStage == 1 & !Stage1Anim)
		{
			Stage.SetTrigger("Stage1");
			Stage1Anim = true;
			Stage2Anim = false;
			Stage3Anim = false;
			Stage4Anim = false;
		}
		else if (Baldi.ColyderpStage == 2 & !Stage2Anim)
		{
			Stage.SetTrigger("Stage2");
			Stage1Anim = false;
			Stage2Anim = true;
			Stage3Anim = false;
			Stage4Anim = false;
		}
		else if (Baldi.ColyderpStage == 3 & !Stage3Anim)
		{
			Stage.SetTrigger("Stage3");
			Stage1Anim = false;
			Stage2Anim = false;
			Stage3Anim = true;
			Stage4Anim = false;
		}
		else if (Baldi.ColyderpStage == 4 & !Stage4Anim)
		{
			Stage.SetTrigger("Stage4");
			Stage1Anim = false;
			Stage2Anim = false;
			Stage3Anim = false;
			Stage4Anim = true;
		}
	}
}
