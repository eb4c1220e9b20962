/*
 * Menu and scene-flow scripts are tested by building each screen from named UI buttons and plain
 * objects, clicking them through Click, and running frames with Run. A button's GameObject name
 * often decides what a shared script does, so several tests add the same script under different
 * names and expect only the right one to act. Results are read from PlayerPrefs,
 * Host.scenesLoaded, Animator triggers, Text contents, Cursor state and the clips each AudioSource
 * recorded. Click invokes onClick at once, so some effects show before any frame runs, while scene
 * loads and timed steps show only after Run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The menus and the scene flow: mode select, custom mode, the settings panels, the guide house,
/// loading, credits, the elevator, the welcome and the cursor.
/// </summary>
public class MenuTests : SceneTest
{
	[Fact]
	public void ModeSelectSavesTheModeShowsLoadingAndTheStartButtonLoadsTheFirstScene()
	{
		StartButton start = Add<StartButton>();
		GameObject canvas = Plain(), loading = Plain(false);
		Gamemodeselectscript Mode(string name)
		{
			// Both selects share one canvas, loading screen and StartButton. The "Settings" one is
			// clicked too, to show that a name with no mode does nothing.
			var select = Button<Gamemodeselectscript>(name);
			select.MainCanvas = canvas;
			select.LoadingScreen = loading;
			select.StartGame = start;
			return select;
		}
		Gamemodeselectscript main = Mode("Main Mode"), other = Mode("Settings");
		// The time scale is zeroed before the first frame, and the first frame is expected to
		// restore it to 1.
		Time.timeScale = 0f;
		Run(0.1f);
		Assert.Equal(1f, Time.timeScale);
		Assert.Empty(Host.scenesLoaded);

		// The clicks save the mode and swap the canvas for the loading screen. ElevatorIntro loads
		// only once frames run afterwards.
		Click(main);
		Click(other);
		Run(0.1f);
		Assert.Equal("MainMode", PlayerPrefs.GetString("CurrentGamemode"));
		Assert.False(canvas.activeSelf);
		Assert.True(loading.activeSelf);
		Assert.Equal(new[] { "ElevatorIntro" }, Host.scenesLoaded);
	}

	[Fact]
	public void CustomButtonOpensItsScreenStopsTheMenuMusicAndTurnsCustomModeOn()
	{
		GameObject screen = Plain(false);
		AudioSource voice = Add<AudioSource>(), intro = Add<AudioSource>();
		voice.clip = intro.clip = Clip(60f);
		voice.Play();
		intro.Play();
		CustomModeButton Custom(string name)
		{
			var button = Button<CustomModeButton>(name);
			button.CustomModeScreen = screen;
			button.BAL_Mainmenu = voice;
			button.mus_Intro = intro;
			return button;
		}
		CustomModeButton story = Custom("StoryButton"), custom = Custom("CustomButton");
		Run(0.1f);
		// CustomMode is saved as "False" on start. Clicking the story button leaves the screen
		// closed and both sources playing.
		Assert.Equal("False", PlayerPrefs.GetString("CustomMode"));

		Click(story);
		Assert.False(screen.activeSelf);
		Assert.True(voice.isPlaying && intro.isPlaying);
		// The custom button opens the shared screen, stops the menu voice and the intro music, and
		// saves "True".
		Click(custom);
		Assert.True(screen.activeSelf);
		Assert.False(voice.isPlaying || intro.isPlaying);
		Assert.Equal("True", PlayerPrefs.GetString("CustomMode"));
	}

	[Theory]
	[InlineData(typeof(BULOnOffButton), typeof(BULOnOffScript), "BULOnOff")]
	[InlineData(typeof(BeepsterOnOffButton), typeof(BeepsterOnOffScript), "BeepsterOnOff")]
	[InlineData(typeof(ChalkfaceOnOffButton), typeof(ChalkfaceOnOffScript), "ChalkfaceOnOff")]
	[InlineData(typeof(THBOnOffButton), typeof(THBOnOffScript), "THBOnOff")]
	[InlineData(typeof(TheTestOnOffButton), typeof(TheTestOnOffScript), "TheTestOnOff")]
	public void CharacterTogglesStepBetweenOffAndOnAndKeepTheSavedValue(Type buttonType, Type scriptType, string key)
	{
		// The key is saved as 1, so on the first frame the label reads On in green.
		PlayerPrefs.SetFloat(key, 1f);
		Text label = Add<Text>();
		Component setting = Plain().AddComponent(scriptType);
		scriptType.GetField("DifficultyText").SetValue(setting, label);
		Component Toggle(string name)
		{
			Component button = Add<Button>(name).gameObject.AddComponent(buttonType);
			// The button's field for the setting is named after the PlayerPrefs key, which lets
			// one theory case wire all five toggles by reflection.
			buttonType.GetField(key).SetValue(button, setting);
			return button;
		}
		Component off = Toggle("OffButton"), on = Toggle("OnButton"), other = Toggle("BackButton");
		Run(0.1f);
		Assert.Equal(("On", Color.green), (label.text, label.color));

		// Clicking Off twice still lands on Off and saves 0, so a repeat click does not flip the
		// setting back. The BackButton click changes nothing.
		Click(off);
		Click(off);
		Run(0.1f);
		Assert.Equal(("Off", Color.red), (label.text, label.color));
		Assert.Equal(0f, PlayerPrefs.GetFloat(key));

		Click(on);
		Click(on);
		Click(other);
		Run(0.1f);
		Assert.Equal(("On", Color.green), (label.text, label.color));
		Assert.Equal(1f, PlayerPrefs.GetFloat(key));
	}

	[Fact]
	public void SettingPanelButtonsShareTheirSettingsSoAClickOnAnyStepsItsOwn()
	{
		PlayerPrefs.SetFloat("BULOnOff", 1f);
		Text pt = Add<Text>(), bul = Add<Text>(), ac = Add<Text>();
		var panel = new Dictionary<string, OnAndOffButton>();
		// All six buttons hold all three texts. The name prefix (PT, BUL or AC) picks which
		// setting a button steps, and the On or Off suffix picks the value.
		foreach (string name in new[] { "PTOffButton", "PTOnButton", "BULOffButton", "BULOnButton", "ACOffButton", "ACOnButton" })
		{
			var button = panel[name] = Button<OnAndOffButton>(name);
			(button.PTText, button.BULText, button.ACText) = (pt, bul, ac);
		}
		Run(0.1f);
		// Only BULOnOff is saved, so PT and AC start at Off.
		Assert.Equal(("Off", "On", "Off"), (pt.text, bul.text, ac.text));

		Click(panel["PTOnButton"]);
		Click(panel["PTOnButton"]);
		Click(panel["BULOffButton"]);
		Click(panel["ACOnButton"]);
		Run(0.1f);
		Assert.Equal(("On", "Off", "On"), (pt.text, bul.text, ac.text));
		Assert.Equal((1f, 0f, 1f), (PlayerPrefs.GetFloat("PTOnOff"), PlayerPrefs.GetFloat("BULOnOff"), PlayerPrefs.GetFloat("ACOnOff")));

		Click(panel["PTOffButton"]);
		Run(0.1f);
		Assert.Equal(("Off", 0f), (pt.text, PlayerPrefs.GetFloat("PTOnOff")));
	}

	[Fact]
	public void HoverTextsFollowTheHoveredNameAndTheButtonSpriteSwapsBack()
	{
		// The saved high score of 12 appears in the Endless text.
		PlayerPrefs.SetInt("HighBooks", 12);
		Text modeText = Add<Text>();
		var endless = Add<ModeTextScript>("EndlessButton");
		var unknown = Add<ModeTextScript>("SecretButton");
		endless.ModeText = unknown.ModeText = modeText;
		var book = Add<BookTextScript>("RoomsBook");
		book.BookText = Add<Text>();
		Image image = Add<Image>();
		Sprite normal = new Sprite(), over = new Sprite();
		image.sprite = normal;
		var hover = image.gameObject.AddComponent<ButtonhoverScript>();
		hover.OnOverImage = over;
		Run(0.1f);

		endless.OnHover();
		// Hovering the SecretButton after the Endless button leaves the Endless text unchanged.
		// Hovering away brings the prompt back.
		unknown.OnHover();
		Assert.Equal("Endless Mode: Collect as many notebooks as you can!\nHigh Score: 12 Notebooks", modeText.text);
		endless.OnHoverAway();
		Assert.StartsWith("Hover on the image above", modeText.text);
		book.OnHover();
		Assert.StartsWith("Rooms book:", book.BookText.text);
		// The hover script swaps in OnOverImage and then restores the sprite the Image had at
		// start.
		hover.OnHover();
		Assert.Same(over, image.sprite);
		hover.OnHoverAway();
		Assert.Same(normal, image.sprite);
	}

	[Fact]
	public void GuideTalksWhileSpeakingBlinksWhenSilentAndLeavesWhenTheGoodbyeEnds()
	{
		var house = Button<PauliguideHouseButtonScript>("PauliguideButton");
		var paulor = Add<AudioSource>("Paulor").gameObject.AddComponent<PaulorSpeechScript>();
		paulor.Paulor = Add<Animator>();
		paulor.aud_welcome = Clip(2f);
		// The welcome clip lasts 2 s, and the three goodbye clips last 1 s each.
		paulor.aud_bye = Clips(3);
		var back = Button<PauliguideBackButton>("Back");
		back.PaulorSpeech = paulor;
		GameObject book = Plain(false);
		var open = Button<BasicButtonScript>("CharacterBook");
		open.screen = book;
		var close = Button<BackButtonScript>("Close");
		close.screen = book;
		Run(1f);
		// Talk is on at 1 s. By 7.5 s it is off, and Blink has fired once.
		Assert.True(paulor.Paulor.GetBool("Talk"));
		Run(6.5f);
		Assert.False(paulor.Paulor.GetBool("Talk"));
		Assert.Equal(new[] { "Blink" }, paulor.Paulor.triggers);

		// The house button loads its scene straight from the click, with no frame needed.
		Click(house);
		Assert.Equal(new[] { "PauliguideHouse" }, Host.scenesLoaded);
		Click(open);
		Assert.True(book.activeSelf);
		Click(close);
		Assert.False(book.activeSelf);

		// A second Back click 0.5 s after the first starts no new clip, so only the welcome and
		// one goodbye were played. The main menu loads about 1 s later, once that goodbye ends.
		Click(back);
		Run(0.5f);
		Click(back);
		Assert.True(paulor.Paulor.GetBool("Talk"));
		Assert.Equal(2, paulor.GetComponent<AudioSource>().playedClips.Count);
		Assert.Equal(new[] { "PauliguideHouse" }, Host.scenesLoaded);
		Run(1f);
		Assert.Equal(new[] { "PauliguideHouse", "Main menu" }, Host.scenesLoaded);
	}

	[Theory]
	[InlineData(typeof(CharactersTextScript), "CharacterText", "Cirno", "Cirno:\n")]
	[InlineData(typeof(EventDescText), "EventText", "PartyEvent", "Party Event:\n")]
	[InlineData(typeof(ItemsDescText), "ItemsText", "GPS", "GPS:\n")]
	[InlineData(typeof(RoomsDescText), "RoomsText", "Cafeteria", "Cafeteria:\n")]
	[InlineData(typeof(StructureDescText), "StructuresText", "E4404", "E4404:\n")]
	public void GuidePagesShowTheDescriptionTheClickedButtonNames(Type type, string textField, string name, string heading)
	{
		Text text = Add<Text>();
		text.text = "before";
		Component Page(string buttonName)
		{
			Component page = Add<Button>(buttonName).gameObject.AddComponent(type);
			type.GetField(textField).SetValue(page, text);
			return page;
		}
		Component unknown = Page("Unknown"), known = Page(name);
		Run(0.1f);

		// A button named Unknown leaves the text untouched, while a known name replaces it with
		// its own description.
		Click(unknown);
		Assert.Equal("before", text.text);
		Click(known);
		Assert.StartsWith(heading, text.text);
	}

	[Fact]
	public void MouseSliderLoadsTheSavedSensitivityWithTenRaisedToTwentyAndSavesChanges()
	{
		Slider Sensitivity()
		{
			Slider slider = Add<Slider>();
			slider.maxValue = 100f;
			slider.gameObject.AddComponent<MouseSliderScript>();
			return slider;
		}
		// A saved 10 loads into the slider as 20. A value of 15 set later is saved as is and loads
		// back as 15 into a new slider, so only 10 is raised.
		PlayerPrefs.SetFloat("MouseSensitivity", 10f);
		Slider first = Sensitivity();
		Run(0.1f);
		Assert.Equal(20f, first.value);

		first.value = 15f;
		Run(0.1f);
		Assert.Equal(15f, PlayerPrefs.GetFloat("MouseSensitivity"));
		Slider second = Sensitivity();
		Run(0.1f);
		Assert.Equal(15f, second.value);
	}

	[Fact]
	public void WarningSlidesMoveOnWithAnyKeyButEscapeAndStopAtTheLast()
	{
		var slideshow = Add<WarningScreenSlideshowScript>();
		GameObject[] slides = { Plain(false), Plain(false), Plain(false), Plain(false) };
		(slideshow.Slide1, slideshow.Slide2, slideshow.Slide3, slideshow.Slide4) = (slides[0], slides[1], slides[2], slides[3]);
		// Shown returns the 1-based number of the first active slide, or 0 when none is active.
		int Shown() => Array.FindIndex(slides, s => s.activeSelf) + 1;
		Run(0.1f);
		Assert.Equal(1, Shown());

		// Escape leaves slide 1 showing. Five Space presses from slide 1 stop at slide 4, with
		// only that slide active.
		Input.PressKey(KeyCode.Escape);
		Run(0.1f);
		Assert.Equal(1, Shown());
		for (int press = 0; press < 5; press++)
		{
			Input.PressKey(KeyCode.Space);
			Run(0.1f);
		}
		Assert.Equal(4, Shown());
		Assert.Single(slides, s => s.activeSelf);
	}

	[Fact]
	public void LoadingScreenShowsOneRandomTipAndThePictureThatGoesWithIt()
	{
		var tip = Add<RandomTipTextScript>();
		tip.LoadingText = Add<Text>();
		var pictures = Add<RandomLoadingImageScript>();
		pictures.tip = tip;
		// The 47 pictures are set by reflection into LoadingScreen1 to LoadingScreen47.
		GameObject[] screens = Enumerable.Range(1, 47).Select(i => Plain(false)).ToArray();
		for (int i = 0; i < screens.Length; i++)
			typeof(RandomLoadingImageScript).GetField("LoadingScreen" + (i + 1)).SetValue(pictures, screens[i]);
		Run(0.1f);
		Assert.InRange(tip.TipChooser, 1f, 71f);
		Assert.StartsWith("Tip: ", tip.LoadingText.text);
		Assert.Single(screens, s => s.activeSelf);

		// The tip and picture scripts read TipChooser again on later frames, so setting it by hand
		// after the first roll still takes effect.
		Array.ForEach(screens, s => s.SetActive(false));
		// At 72 no picture is shown.
		tip.TipChooser = 72f;
		Run(0.1f);
		Assert.DoesNotContain(screens, s => s.activeSelf);
		// At 64 the circuit breaker tip shows with screens[43], which is LoadingScreen44, so tip
		// numbers and picture numbers are not one-to-one.
		tip.TipChooser = 64f;
		Run(0.1f);
		Assert.StartsWith("Tip: The circuit breaker", tip.LoadingText.text);
		Assert.Same(screens[43], Assert.Single(screens, s => s.activeSelf));
	}

	[Fact]
	public void CreditsStartAfterTheirDelayAndReturnToTheMenuWhenTheMusicEnds()
	{
		var credits = Add<CreditSlideScript>();
		credits.Credits = Add<Animator>();
		credits.audioDevice = Add<AudioSource>();
		// The music lasts 12 s. The Start trigger fires between 8.8 s and 9.0 s, and the main menu
		// loads only after the music has ended, by 12.2 s.
		credits.audioDevice.clip = Clip(12f);
		credits.audioDevice.Play();
		Run(8.8f);
		Assert.Empty(credits.Credits.triggers);
		Run(0.2f);
		Assert.Equal(new[] { "Start" }, credits.Credits.triggers);
		Assert.Empty(Host.scenesLoaded);
		Run(3.2f);
		Assert.Equal(new[] { "Main menu" }, Host.scenesLoaded);
	}

	[Fact]
	public void HoldingEscapeForASecondSkipsTheCreditsEvenWhilePausedAndLettingGoRestarts()
	{
		Add<CreditSkip>();
		// With the time scale at 0, holding Escape for 0.6 s, letting go, then holding again for
		// 0.6 s does not skip. The hold time is counted while paused and starts over on release. A
		// further 0.5 s of holding passes a full second and loads the menu.
		Time.timeScale = 0f;
		Input.HoldKey(KeyCode.Escape, true);
		Run(0.6f);
		Input.HoldKey(KeyCode.Escape, false);
		Run(0.1f);
		Input.HoldKey(KeyCode.Escape, true);
		Run(0.6f);
		Assert.Empty(Host.scenesLoaded);
		Run(0.5f);
		Assert.Equal(new[] { "Main menu" }, Host.scenesLoaded);
	}

	[Fact]
	public void ElevatorIntroOpensThenLoadsTheSchoolAndTheOutroShowsTheRetryOptions()
	{
		var intro = Add<AudioSource>().gameObject.AddComponent<TempBGIntroScript>();
		intro.TempBG = Add<Animator>();
		intro.aud_ElvOpen = Clip(1f);
		var outro = Add<AudioSource>().gameObject.AddComponent<TempBGOutroScript>();
		outro.TempBG = Add<Animator>();
		outro.Fade = Add<Animator>();
		outro.Options = Plain(false);
		outro.aud_ElvClose = Clip(1f);
		// The time scale is back to 1 by 1.9 s. By then the outro has fired its close and fade
		// triggers with the options still hidden, and the intro has fired nothing.
		Time.timeScale = 0f;
		Run(1.9f);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(new[] { "OutroElvClose" }, outro.TempBG.triggers);
		Assert.Equal(new[] { "FadeIn" }, outro.Fade.triggers);
		Assert.False(outro.Options.activeSelf);
		Assert.Empty(intro.TempBG.triggers);
		// By 2.2 s the options are shown, and the intro has triggered Intro and played the open
		// clip.
		Run(0.3f);
		Assert.True(outro.Options.activeSelf);
		Assert.Equal(new[] { "Intro" }, intro.TempBG.triggers);
		Assert.Equal(new[] { intro.aud_ElvOpen }, intro.GetComponent<AudioSource>().playedClips);
		// The school loads between 3.9 s and 4.1 s.
		Run(1.7f);
		Assert.Empty(Host.scenesLoaded);
		Run(0.2f);
		Assert.Equal(new[] { "School" }, Host.scenesLoaded);
	}

	[Fact]
	public void RetryYesFadesOutAndReturnsToTheElevatorAndNoGoesToTheMenu()
	{
		// The cursor starts locked and hidden. The first frame of an option is expected to unlock
		// and show it.
		Cursor.lockState = CursorLockMode.Locked;
		Cursor.visible = false;
		Transform options = Point(0f, 0f, 0f);
		Animator fade = Add<Animator>();
		TryAgainOptionScript Option(string name)
		{
			var option = Button<TryAgainOptionScript>(name);
			option.optionTransform = options;
			option.Fade = fade;
			return option;
		}
		TryAgainOptionScript yes = Option("YesButton");
		Run(0.1f);
		Assert.Equal((CursorLockMode.None, true), (Cursor.lockState, Cursor.visible));

		// Clicking Yes a second time 0.8 s after the first fires no second FadeOut. The options
		// are moved to y -1000, and ElevatorIntro loads between 0.8 s and 1.0 s.
		Click(yes);
		Run(0.8f);
		Click(yes);
		Assert.Equal(new[] { "FadeOut" }, fade.triggers);
		Assert.Equal(-1000f, options.position.y);
		Assert.Empty(Host.scenesLoaded);
		Run(0.2f);
		Assert.Equal(new[] { "ElevatorIntro" }, Host.scenesLoaded);

		TryAgainOptionScript no = Option("NoButton");
		Run(0.1f);
		// No loads the main menu from the click alone.
		Click(no);
		Assert.Equal("Main menu", Host.scenesLoaded.Last());
	}

	[Fact]
	public void WelcomeQuotePlaysOneClipAndTheCountQueuesReadyOrNotAfterIt()
	{
		var quote = Add<AudioSource>().gameObject.AddComponent<TutorBaldiQuoteScript>();
		// One of the seven welcome clips plays.
		quote.BAL_Welcome = Clips(7);
		AudioSource voice = Add<AudioSource>("Baldi");
		voice.gameObject.AddComponent<AudioQueueScript>();
		var count = voice.gameObject.AddComponent<BaldiCountScript>();
		count.aud_Count = Clip(3f);
		count.aud_ReadyOrNot = Clip(1f);
		// The count clip lasts 3 s. ReadyOrNot is queued behind it and plays between 2.9 s and 3.1
		// s.
		Run(2.9f);
		Assert.Contains(Assert.Single(quote.GetComponent<AudioSource>().playedClips), quote.BAL_Welcome);
		Assert.Equal(new[] { count.aud_Count }, voice.playedClips);
		Run(0.2f);
		Assert.Equal(new[] { count.aud_Count, count.aud_ReadyOrNot }, voice.playedClips);
	}

	[Fact]
	public void CursorLocksHiddenForPlayAndUnlocksVisibleForMenus()
	{
		var cursor = Add<CursorControllerScript>();
		cursor.LockCursor();
		Assert.Equal((CursorLockMode.Locked, false), (Cursor.lockState, Cursor.visible));
		cursor.UnlockCursor();
		Assert.Equal((CursorLockMode.None, true), (Cursor.lockState, Cursor.visible));
	}
}
