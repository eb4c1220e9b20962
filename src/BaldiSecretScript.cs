/*
 * Runs a three-stage sequence on per-frame timers. First, after 0.5 seconds in which BaldiRenderer
 * is off-screen, the sprite is swapped to the dab sprite. Next, after 0.5 seconds on-screen, the
 * Dab trigger and the laugh clip play. Finally, 2.601 seconds later, the EndSlideshow scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BaldiSecretScript : MonoBehaviour
{
    public float SecretRevealTimer;
	public float DabTimer;
	public float SceneChangeTimer;
	public bool SecretRevealed;
	public bool Dabbed;

    public Renderer BaldiRenderer;

	public SpriteRenderer spriteImage;
	public Sprite normSprite;
	public Sprite dabSprite;
	public Animator Baldi;
	AudioSource audioDevice;
	public AudioClip aud_LOL;

	void Start()
    {
		audioDevice = GetComponent<AudioSource>();
		SecretRevealTimer = 0.5f;
		DabTimer = 0.5f;
		SceneChangeTimer = 2.601f;
		spriteImage.sprite = normSprite;
	}

    void Update()
    {
		// The reveal timer only runs while the renderer is not visible, so the sprite swap takes
		// place off-screen.
		if ((SecretRevealTimer > 0f) && BaldiRenderer.isVisible == false && SecretRevealed == false)
		{
			SecretRevealTimer = SecretRevealTimer - 1f * Time.deltaTime;
		}

		if (SecretRevealTimer <= 0f && SecretRevealed == false)
		{
			SecretRevealed = true;
			spriteImage.sprite = dabSprite;
		}

		// This timer needs the reveal to have happened and then only runs while the renderer is
		// on-screen.
		if ((DabTimer > 0f) && BaldiRenderer.isVisible == true && SecretRevealed && Dabbed == false)
		{
			DabTimer = DabTimer - 1f * Time.deltaTime;
		}

		if (DabTimer <= 0f && Dabbed == false)
		{
			Dabbed = true;
			Baldi.SetTrigger("Dab");
			audioDevice.PlayOneShot(aud_LOL);
		}

		if (SceneChangeTimer > 0f && Dabbed == true)
		{
			SceneChangeTimer = SceneChangeTimer - 1f * Time.deltaTime;
		}

		if (SceneChangeTimer <= 0f && Dabbed == true)
		{
			SceneManager.LoadScene("EndSlideshow");
		}
	}
}
