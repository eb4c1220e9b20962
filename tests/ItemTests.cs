/*
 * Each test builds a small round scene in code, wires the scripts' public fields directly, and
 * advances the frame loop with Run for a set number of seconds. It then checks the results through
 * object state, PlayerPrefs, Host.scenesLoaded and the clips each AudioSource recorded in
 * playedClips. Controller and Chances are shared builders, and every clip they make lasts one
 * second. The random seed is fixed in the base constructor, so the rolled values in these tests
 * repeat from run to run.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Who appears in a round, the exit, and the items: grab gun, throwable teleporter, GPS, the timer
/// sliders, green lockers, the fountain, detention and the faculty room.
/// </summary>
public class ItemTests : SceneTest
{
	/// <summary>
	/// The controller goes on an object that already has an AudioSource, so the bong, snatch and
	/// teleport clips it plays are recorded there for the grab gun and teleporter tests.
	/// </summary>
	static GameControllerScript Controller()
	{
		var gc = Add<AudioSource>("GameController").gameObject.AddComponent<GameControllerScript>();
		gc.aud_Bong = Clip(1f);
		gc.aud_Snatch = Clip(1f);
		gc.aud_Teleport = Clip(1f);
		return gc;
	}

	/// <summary>
	/// The checker and the spawn-chance script both point at the same controller, so the mode the
	/// controller reads from PlayerPrefs is the one the rolls see.
	/// </summary>
	static CharacterSpawnChanceScript Chances(GameControllerScript gc)
	{
		var checker = Add<CustomModeChecker>();
		checker.gc = gc;
		var chances = Add<CharacterSpawnChanceScript>();
		chances.gc = gc;
		chances.cm = checker;
		return chances;
	}

	[Fact]
	public void CustomModeRollsSavedOnCharactersPresentAndThePostersShowThem()
	{
		// PlayerPrefs are set before any script is added, because the scripts read them on their
		// first frames.
		PlayerPrefs.SetString("CustomMode", "True");
		PlayerPrefs.SetFloat("BULOnOff", 1f);
		CharacterSpawnChanceScript chances = Chances(Controller());
		var posters = Add<CharacterPoster>();
		posters.SpawnChance = chances;
		posters.Wall = Enumerable.Range(0, 20).Select(i => Add<MeshRenderer>()).ToArray();
		posters.Poster = Enumerable.Range(0, 20).Select(i => new Material()).ToArray();
		posters.NoPoster = new Material();
		Run(0.1f);
		// The roll is delayed. Setted is still false after 0.1 s and true by 0.3 s in total.
		Assert.False(chances.Setted);
		Run(0.2f);
		Assert.True(chances.Setted);
		// With BULOnOff saved as 1, the bully rolls 1 to 6. Playtime has no key saved and lands in
		// 7 to 10.
		Assert.InRange(chances.BullySpawnChance, 1f, 6f);
		Assert.InRange(chances.PlaytimeSpawnChance, 7f, 10f);
		// Wall index 1 shows Poster[1], and wall 0 gets NoPoster.
		Assert.Same(posters.Poster[1], posters.Wall[1].sharedMaterial);
		Assert.Same(posters.NoPoster, posters.Wall[0].sharedMaterial);
	}

	[Fact]
	public void FreeRunKeepsSlenderBaldiAndBeepsterAwayWhileOthersRollTheFullRange()
	{
		// lowest starts at 10. Clamping each roll to [0, lowest] keeps the smallest Cirno roll
		// seen, so rolls of 8, 3 and 9 leave 8, then 3, then 3.
		float lowest = 10f;
		for (int round = 0; round < 10; round++)
		{
			// The scene is reset each round, so every round starts with a fresh controller and
			// spawn-chance script.
			Host.Reset();
			PlayerPrefs.SetString("CurrentGamemode", "FreeRun");
			GameControllerScript gc = Controller();
			CharacterSpawnChanceScript chances = Chances(gc);
			Run(0.3f);
			Assert.Equal("FreeRun", gc.Gamemode);
			Assert.InRange(chances.SlenderBaldiSpawnChance, 7f, 10f);
			Assert.InRange(chances.BeepsterSpawnChance, 7f, 10f);
			lowest = Mathf.Clamp(chances.CirnoSpawnChance, 0f, lowest);
		}
		// At least one of the ten rounds has to put Cirno below 7, which shows FreeRun does not
		// pin the other characters into the 7 to 10 band.
		Assert.True(lowest < 7f);
	}

	[Fact]
	public void ExitLoadsTheSecretOnlyForThePlayerWithEightNotebooks()
	{
		PlayerPrefs.SetString("CurrentGamemode", "MainMode");
		GameControllerScript gc = Controller();
		// With seven notebooks, the player walks into the trigger at z 10 and back out to 0. Each
		// step gets 0.1 s of frames so the enter and exit callbacks can run.
		gc.notebooks = 7;
		Box("ExitTrigger", 0f, 0f, 10f, trigger: true).gameObject.AddComponent<ExitTriggerScript>().gc = gc;
		BoxCollider player = Box("Player", 0f, 0f, 0f, tag: "Player");
		foreach (float z in new[] { 10f, 0f })
		{
			player.transform.position = new Vector3(0f, 0f, z);
			Run(0.1f);
		}
		Assert.Empty(Host.scenesLoaded);

		// Raising the count to eight and entering once loads "Secret" exactly once.
		gc.notebooks = 8;
		player.transform.position = new Vector3(0f, 0f, 10f);
		Run(0.1f);
		Assert.Equal(new[] { "Secret" }, Host.scenesLoaded);
	}

	[Fact]
	public void GrabGunHandSnatchesPickupsBongsOnObstaclesAndPassesOthers()
	{
		GameControllerScript gc = Controller();
		// Each hand is a trigger box with a Rigidbody, so it receives trigger contacts from the
		// plain boxes in its lane.
		GrabGunHandScript Hand(float x)
		{
			var hand = Box("GrabGunHand", x, 0f, 0f, trigger: true).gameObject.AddComponent<GrabGunHandScript>();
			hand.gameObject.AddComponent<Rigidbody>();
			hand.spriteImage = hand.gameObject.AddComponent<SpriteRenderer>();
			hand.HandNormal = new Sprite();
			hand.HandGrabbed = new Sprite();
			hand.gc = gc;
			return hand;
		}
		// The hands sit in three lanes at x 0, 10 and 20, and each lane has its targets further
		// along z.
		GrabGunHandScript snatcher = Hand(0f), rulerHand = Hand(10f), bonger = Hand(20f);
		// In the snatcher's lane a Poster at z 4 sits before the soda at z 10. The poster stays
		// active, so the hand passes it and takes the pickup behind it.
		GameObject poster = Box("Poster", 0f, 0f, 4f).gameObject, soda = Box("Pickup_BSODA", 0f, 0f, 10f).gameObject;
		Box("Pickup_Ruler", 10f, 0f, 10f);
		Box("Wall", 20f, 0f, 10f);
		Run(0.3f);
		Assert.True(poster.activeSelf);
		Assert.False(soda.activeSelf);
		// The BSODA pickup fills slot 0 with 4. The ruler does not take a slot and sets RulerFound
		// instead.
		Assert.Equal(new[] { 4, 0, 0, 0, 0 }, gc.item);
		Assert.True(gc.RulerFound);
		Assert.Same(snatcher.HandGrabbed, snatcher.spriteImage.sprite);
		// The hand that meets the Wall is destroyed, which the cast to bool reports as false.
		Assert.False((bool)bonger);
		var played = gc.GetComponent<AudioSource>().playedClips;
		// Two snatch sounds are expected, one each for the soda and the ruler, plus one bong for
		// the wall.
		Assert.Equal((2, 1), (played.Count(c => c == gc.aud_Snatch), played.Count(c => c == gc.aud_Bong)));

		// The snatcher still exists at 1.1 s. By 1.4 s it and the ruler hand are both gone.
		Run(0.8f);
		Assert.True((bool)snatcher);
		Run(0.3f);
		Assert.False((bool)snatcher || (bool)rulerHand);
	}

	[Fact]
	public void ThrownTeleporterMovesThePlayerToWhereItHitsANamedObstacle()
	{
		GameControllerScript gc = Controller();
		Transform player = Point(0f, 0f, -50f);
		var teleporter = Box("ThrowableTeleporter", 0f, 0f, 0f, trigger: true).gameObject.AddComponent<ThrowableTeleporterScript>();
		teleporter.gameObject.AddComponent<Rigidbody>();
		// Thrown at 50 units per second along +z, the teleporter passes the Poster at z 5 and
		// stops at the Desk at z 15. The player lands at about 14, in front of the desk rather
		// than at its centre.
		teleporter.speed = 50f;
		teleporter.playerTransform = player;
		teleporter.gc = gc;
		Box("Poster", 0f, 0f, 5f);
		Box("Desk", 0f, 0f, 15f);
		Run(0.5f);
		Assert.InRange(player.position.z, 13.5f, 14.5f);
		Assert.False((bool)teleporter);
		// The teleporter is destroyed after the hit, and the controller plays the teleport clip
		// once.
		Assert.Equal(new[] { gc.aud_Teleport }, gc.GetComponent<AudioSource>().playedClips);
	}

	[Fact]
	public void GpsShowsTheCharacterLabelsForAMinuteThenPlaysTheOffSound()
	{
		var gps = Add<AudioSource>().gameObject.AddComponent<GPSScript>();
		// Every public GameObject field of GPSScript gets its own inactive plain object, found by
		// reflection and keyed by field name, so the assertions can look a label up by name.
		var labels = typeof(GPSScript).GetFields().Where(f => f.FieldType == typeof(GameObject)).ToDictionary(f => f.Name, f => Plain(false));
		foreach (var label in labels)
			typeof(GPSScript).GetField(label.Key).SetValue(gps, label.Value);
		// The bully is on an active object. Ethan and FancyGraphics are on inactive objects but
		// have their active flags set.
		gps.bully = Add<BullyScript>();
		gps.ethan = Off<EthanScript>();
		gps.ethan.active = true;
		gps.cloudyCopter = Off<CloudyCopterScript>();
		gps.fancyGraphics = Off<FancyGraphicsScript>();
		gps.fancyGraphics.active = true;
		gps.aud_activated = Clip(1f);
		gps.aud_deactivated = Clip(1f);
		Run(0.1f);
		Assert.DoesNotContain(labels.Values, l => l.activeSelf);

		gps.ActivateGPS();
		Run(59f);
		// After 59 s the Baldi and FancyGraphics labels are still shown, while the bully and Ethan
		// labels stay hidden.
		Assert.True(labels["BaldiText"].activeSelf && labels["FancyGraphicsText"].activeSelf);
		Assert.False(labels["ItsABullyText"].activeSelf || labels["EthanText"].activeSelf);
		// Crossing the 60 s mark hides every label and plays the deactivation clip after the
		// activation clip.
		Run(1.1f);
		Assert.DoesNotContain(labels.Values, l => l.activeSelf);
		Assert.Equal(new[] { gps.aud_activated, gps.aud_deactivated }, gps.GetComponent<AudioSource>().playedClips);
	}

	[Fact]
	public void SlidersShowTheBootsAndNameTagTimeLeftAsItRunsOut()
	{
		var player = Add<PlayerScript>();
		player.BootsTimer = 30f;
		player.NameTagTimer = 20f;
		var boots = Add<BootsSliderScript>();
		boots.BootsTimer = Add<Slider>();
		boots.player = player;
		var nameTag = Add<NameTagSliderScript>();
		nameTag.NameTagTimer = Add<Slider>();
		nameTag.player = player;
		// Both sliders share a 30 maximum. The boots start at 30 s and the name tag at 20 s.
		boots.BootsTimer.maxValue = nameTag.NameTagTimer.maxValue = 30f;
		Run(5f);
		// After 5 s the sliders read 25 and 15, so each slider tracks its timer's remaining
		// seconds.
		Assert.Equal(25f, boots.BootsTimer.value, 0.1f);
		Assert.Equal(15f, nameTag.NameTagTimer.value, 0.1f);
		Assert.True(player.BootsActive && player.NameTagActive);
		Run(16f);
		// At 21 s the name tag's 20 s have run out, so its slider reads 0 and NameTagActive is
		// off. The boots have about 9 s left and stay active.
		Assert.Equal(0f, nameTag.NameTagTimer.value);
		Assert.False(player.NameTagActive);
		Assert.True(player.BootsActive);
	}

	[Fact]
	public void UnlockedGreenLockerOpensGivesLockerGuiltAndAnItemWhileASlotIsFree()
	{
		GameControllerScript gc = Controller();
		// Slots 0 to 3 are filled and slot 4 is free. The first locker fills slot 4 with an item
		// id from 1 to 21, and the second locker then finds no free slot.
		gc.item = new[] { 1, 2, 3, 4, 0 };
		var player = Add<PlayerScript>();
		GreenLockerScript Locker()
		{
			var locker = Add<AudioSource>("GreenLocker").gameObject.AddComponent<GreenLockerScript>();
			locker.FrontLocker = Add<MeshRenderer>();
			locker.Loc_Close = new Material();
			locker.Loc_Open = new Material();
			locker.aud_Locker = Clip(1f);
			locker.player = player;
			locker.gc = gc;
			return locker;
		}
		GreenLockerScript first = Locker(), second = Locker();
		Run(0.1f);
		Assert.Same(first.Loc_Close, first.FrontLocker.sharedMaterial);

		first.UnlockLocker();
		Run(0.1f);
		Assert.Same(first.Loc_Open, first.FrontLocker.sharedMaterial);
		Assert.Equal(new[] { first.aud_Locker }, first.GetComponent<AudioSource>().playedClips);
		Assert.Equal("locker", player.guiltType);
		Assert.InRange(player.guilt, 0.8f, 1f);
		Assert.InRange(gc.item[4], 1, 21);
		// ToArray takes a copy, so the comparison after the second unlock is against the earlier
		// contents and not the same array.
		int[] full = gc.item.ToArray();
		second.UnlockLocker();
		Assert.Equal(full, gc.item);
	}

	[Fact]
	public void FountainClickedFromWithinFifteenUnitsRefillsStamina()
	{
		// The camera stays at z 0 and looks along +z, so every click ray hits the fountain at z 8.
		// Only the player's position changes between the two clicks.
		Camera(0f, 1f, 0f);
		var player = Add<PlayerScript>("Player", 0f, 1f, -10f);
		var fountain = Box("WaterFountain", 0f, 1f, 8f).gameObject.AddComponent<WaterFountainScript>();
		fountain.player = player;
		fountain.playerposition = player.transform;
		Run(0.1f);
		// From z -10 the player is 18 units from the fountain, which is past the 15-unit reach, so
		// stamina stays at 40. At z 0 the player is 8 units away and stamina is refilled to 100.
		player.stamina = 40f;
		Input.ClickMouse();
		Run(0.1f);
		Assert.Equal(40f, player.stamina);

		player.transform.position = new Vector3(0f, 1f, 0f);
		Input.ClickMouse();
		Run(0.1f);
		Assert.Equal(100f, player.stamina);
	}

	[Fact]
	public void DetentionTextCountsTheLockedSecondsDownAndClears()
	{
		var door = Add<DoorScript>();
		Text text = Add<Text>();
		text.gameObject.AddComponent<DetentionTextScript>().door = door;
		// After 0.1 s, 15.4 s of a 15.5 s lock remain and the text shows 16, so the seconds are
		// rounded up. By 15.6 s the text is empty.
		door.lockTime = 15.5f;
		Run(0.1f);
		Assert.Equal("You have detention! \n16 seconds remain!", text.text);
		Run(15.5f);
		Assert.Equal("", text.text);
	}

	[Fact]
	public void FacultyRoomGivesGuiltToThePlayerOnlyWithoutANameTag()
	{
		var player = Box("Player", 0f, 0f, -10f, tag: "Player").gameObject.AddComponent<PlayerScript>();
		// The name tag lasts 1 s. At 0.4 s inside the trigger no guilt is given, and after it runs
		// out the player gets faculty guilt.
		player.NameTagTimer = 1f;
		Box("FacultyTrigger", 0f, 0f, 0f, trigger: true).gameObject.AddComponent<FacultyTriggerScript>().ps = player;
		Run(0.1f);
		player.transform.position = Vector3.zero;
		Run(0.4f);
		Assert.Null(player.guiltType);
		Run(1f);
		Assert.Equal("faculty", player.guiltType);
		Assert.InRange(player.guilt, 0.9f, 1f);
	}
}
