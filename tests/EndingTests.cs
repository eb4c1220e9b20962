/*
 * Drives each ending script by advancing simulated time with Run and moving the player box. It
 * then checks sprites, animator triggers, played clips and the scenes the host records as loaded.
 * Most tests place one check just before and one just after a timing boundary, so the asserted run
 * lengths pin down when each scene loads.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The endings: the secret Baldi, the horror triggers, the two speeches and the free-run win.
/// </summary>
public class EndingTests : SceneTest
{
	[Fact]
	public void SecretBaldiSwapsWhileUnseenDabsWhenSeenThenLoadsTheSlideshow()
	{
		// The clip assertion below reads the AudioSource through GetComponent, so the secret
		// script sits on the same object as the source.
		var secret = Add<AudioSource>().gameObject.AddComponent<BaldiSecretScript>();
		secret.spriteImage = Add<SpriteRenderer>();
		// One renderer serves as both the sprite target and the visibility check, so toggling
		// isVisible below is what decides the swap.
		secret.BaldiRenderer = secret.spriteImage;
		secret.normSprite = new Sprite();
		secret.dabSprite = new Sprite();
		secret.Baldi = Add<Animator>();
		secret.aud_LOL = Clip(2f);
		secret.BaldiRenderer.isVisible = true;
		// While the renderer is visible, the normal sprite stays.
		Run(1f);
		Assert.Same(secret.normSprite, secret.spriteImage.sprite);

		secret.BaldiRenderer.isVisible = false;
		// Hidden from view, the sprite becomes the dab within 0.6 s, but no animation has been
		// triggered yet.
		Run(0.6f);
		Assert.Same(secret.dabSprite, secret.spriteImage.sprite);
		Assert.Empty(secret.Baldi.triggers);
		secret.BaldiRenderer.isVisible = true;
		// Seen again, the Dab trigger and the LOL clip each fire once.
		Run(0.6f);
		Assert.Equal(new[] { "Dab" }, secret.Baldi.triggers);
		Assert.Equal(new[] { secret.aud_LOL }, secret.GetComponent<AudioSource>().playedClips);
		// Counting from when the renderer became visible again, 0.6 + 2.4 = 3.0 s shows no load
		// and 0.2 s more shows EndSlideshow, which brackets the delay.
		Run(2.4f);
		Assert.Empty(Host.scenesLoaded);
		Run(0.2f);
		Assert.Equal(new[] { "EndSlideshow" }, Host.scenesLoaded);
	}

	[Fact]
	public void HorrorTriggersPlayTheirScareOnceWhenThePlayerEnters()
	{
		Animator message = Add<Animator>(), fileName = Add<Animator>();
		// Created inactive, yet expected active after the first short run.
		GameObject fileNameObject = Plain(false);
		HorrorTrigger Zone(string name, float x)
		{
			var zone = Box(name, x, 0f, 0f, trigger: true).gameObject.AddComponent<HorrorTrigger>();
			zone.gameObject.AddComponent<AudioSource>();
			zone.HallucinatedMessage = message;
			zone.Filename2 = fileName;
			zone.Filename2Object = fileNameObject;
			zone.aud_GlitchStatic = Clip(1f);
			zone.aud_Huh = Clip(1f);
			return zone;
		}
		HorrorTrigger first = Zone("Message1Trigger", 10f);
		Zone("HuhTrigger", 20f);
		// A non-player box standing in the first zone must not set it off, since the message stays
		// untriggered.
		Box("Gotta Sweep", 10f, 0f, 0f);
		BoxCollider player = Box("Player", 0f, 0f, 0f);
		Run(0.1f);
		Assert.Empty(message.triggers);
		Assert.True(fileNameObject.activeSelf);

		// Entering, leaving and re-entering the first zone still gives Message1 and the glitch
		// clip only once.
		foreach (float x in new[] { 10f, 0f, 10f })
		{
			player.transform.position = new Vector3(x, 0f, 0f);
			Run(0.1f);
		}
		Assert.Equal(new[] { "Message1" }, message.triggers);
		Assert.Equal(new[] { first.aud_GlitchStatic }, first.GetComponent<AudioSource>().playedClips);
		// In the second zone, Move fires within 1.8 s, and the file-name object hides between 1.8
		// and 2.1 s.
		player.transform.position = new Vector3(20f, 0f, 0f);
		Run(1.8f);
		Assert.Equal(new[] { "Move" }, fileName.triggers);
		Assert.True(fileNameObject.activeSelf);
		Run(0.3f);
		Assert.False(fileNameObject.activeSelf);
	}

	[Fact]
	public void SpeechPlaysWhenThePlayerEntersThenStaticAndTheNextSceneThreeSecondsLater()
	{
		BoxCollider zone = Box("SpeechZone", 5f, 0f, 0f, trigger: true);
		var speech = zone.gameObject.AddComponent<SpeechScript>();
		speech.audioDevice = zone.gameObject.AddComponent<AudioSource>();
		speech.audioDevice.clip = Clip(2f);
		speech.StaticLoop = Plain(false);
		speech.StaticScreen = Plain(false);
		// Baldi's box already overlaps the zone, but nothing plays until the player's box enters
		// at x = 5.
		Box("Baldi", 5f, 0f, 0f);
		BoxCollider player = Box("Player", 0f, 0f, 0f);
		Run(1f);
		Assert.False(speech.audioDevice.isPlaying);

		player.transform.position = new Vector3(5f, 0f, 0f);
		Run(1f);
		Assert.True(speech.audioDevice.isPlaying);
		// By 2.2 s after entry, with a 2 s clip, the static loop and the static screen are both
		// on.
		Run(1.2f);
		Assert.True(speech.StaticLoop.activeSelf && speech.StaticScreen.activeSelf);
		// From entry, 2.2 + 2.7 = 4.9 s shows no load, and 5.2 s shows Secret2.
		Run(2.7f);
		Assert.Empty(Host.scenesLoaded);
		Run(0.3f);
		Assert.Equal(new[] { "Secret2" }, Host.scenesLoaded);
	}

	[Fact]
	public void ClosingSpeechSilencesTheAmbienceAndLoadsTheCreditsWhenItEnds()
	{
		BoxCollider zone = Box("SunnyZone", 5f, 0f, 0f, trigger: true);
		var speech = zone.gameObject.AddComponent<SunnySpeech>();
		speech.audioDevice = zone.gameObject.AddComponent<AudioSource>();
		speech.audioDevice.clip = Clip(2f);
		speech.AmbienceSound = Plain();
		Box("Baldi", 5f, 0f, 0f);
		BoxCollider player = Box("Player", 0f, 0f, 0f);
		Run(0.5f);
		Assert.True(speech.AmbienceSound.activeSelf);
		player.transform.position = new Vector3(5f, 0f, 0f);
		// The ambience is cut within a second of entry, and EndCredit loads by 2.2 s, after the 2
		// s clip.
		Run(1f);
		Assert.False(speech.AmbienceSound.activeSelf);
		Assert.Empty(Host.scenesLoaded);
		Run(1.2f);
		Assert.Equal(new[] { "EndCredit" }, Host.scenesLoaded);
	}

	[Fact]
	public void FreeRunWinLoadsTheSlideshowSevenSecondsIn()
	{
		// With nothing else set up, EndSlideshow loads between 6.9 and 7.1 s.
		Add<FreeRunWinScript>();
		Run(6.9f);
		Assert.Empty(Host.scenesLoaded);
		Run(0.2f);
		Assert.Equal(new[] { "EndSlideshow" }, Host.scenesLoaded);
	}
}
