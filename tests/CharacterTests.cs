/*
 * Tests build on CharacterScene, run the scene for set spans with Run, sometimes after a host
 * click or a visibility flag is set, and check what the scripts expose: agent destinations and
 * speeds, shown sprites, played clips and recorded animator triggers. Many tests cut a script's
 * timer or chance field to reach a branch at once, and the expected numbers follow from how long
 * each run lasts. The two theories repeat the freeze and flood checks over many character types
 * through reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The School's characters, Cirno's freeze on each of them, the flood's slow-down, and the two
/// items that work on Baldi.
/// </summary>
public class CharacterTests : CharacterScene
{
	static NavMeshAgent Agent(Component c) => c.GetComponent<NavMeshAgent>();
	/// <summary>
	/// Reads the AudioSource that Character put on the character itself, not one that Default made
	/// on a separate object.
	/// </summary>
	static List<AudioClip> Played(Component c) => c.GetComponent<AudioSource>().playedClips;
	static Sprite Shown(Component c) => c.GetComponent<SpriteRenderer>().sprite;

	[Fact]
	public void BeepsterCountsDownWithFallingPitchUntilAngryAndItsButtonResetsIt()
	{
		var beepster = Character<BeepsterScript>("Beepster", 0f, 50f);
		Camera();
		var button = Box("Button", 0f, 0f, 5f).gameObject.AddComponent<ButtonBeepster>();
		// Wire is not called for the button, so its player, its Beepster and a bare Animator that
		// records each press are set by hand.
		button.gameObject.AddComponent<AudioSource>();
		(button.player, button.Beepster, button.Button) = (Player.transform, beepster, Add<Animator>());
		// The expected values imply a count of one per second: ten seconds leave 175, and a click
		// brings it back to about 185.
		Run(10f);
		Assert.Equal(175f, beepster.Timer, 0.1f);
		Assert.Equal(0.95f, beepster.audioDevice.pitch, 0.01f);
		Assert.True(beepster.audioDevice.isPlaying && beepster.audioDevice.clip == beepster.aud_beeping);

		// A click lasts only the next frame, so a 0.1 second run is enough for the button to see
		// it.
		Input.ClickMouse();
		Run(0.1f);
		Assert.Equal(185f, beepster.Timer, 0.2f);
		// With half a second left, the timer runs out within the next second and Beepster turns
		// angry: screaming clip, Evil sprite, and the player as its destination.
		beepster.Timer = 0.5f;
		Run(1f);
		Assert.True(beepster.Angry);
		Assert.Same(beepster.aud_screaming, beepster.audioDevice.clip);
		Assert.Same(beepster.Evil, Shown(beepster));
		Assert.Equal(Player.transform.position, Agent(beepster).destination);
		// While Beepster is angry, a click still pulls the button's Pressed trigger but leaves the
		// timer at or below zero.
		Input.ClickMouse();
		Run(0.1f);
		Assert.True(beepster.Angry && beepster.Timer <= 0f);
		Assert.Equal(new[] { "Pressed", "Pressed" }, button.Button.triggers);
	}

	[Fact]
	public void CirnoChasesOnSightChargesThenFreezesThePlayerAndCharactersInReach()
	{
		Player.transform.position = new Vector3(0f, 0f, 500f);
		// Cirno is replaced before Baldi and Playtime are made, so Wire hands them this live Cirno
		// through Default's Cirno cases.
		Cirno = Character<CirnoScript>("Cirno", 0f, 0f);
		Cirno.gameObject.AddComponent<AudioQueueScript>();
		// Baldi starts 10 units from Cirno and Playtime 60, so only Baldi is expected to be
		// frozen.
		var baldi = Character<BaldiScript>("Baldi", 10f, 0f);
		var playtime = Character<PlaytimeScript>("Playtime", 60f, 0f);
		(Cirno.baldiScript, Cirno.playtimeScript) = (baldi, playtime);
		Spots(Point(-30f, 0f, 0f));
		Run(0.1f);
		Assert.Equal(new Vector3(-30f, 0f, 0f), Agent(Cirno).destination);

		Player.transform.position = new Vector3(0f, 0f, 50f);
		Run(0.1f);
		Assert.Equal(25f, Agent(Cirno).speed);
		Flood.started = true;
		Run(0.1f);
		Assert.Equal(19f, Agent(Cirno).speed);
		Flood.started = false;

		// Within 15 units Cirno starts its charge; counting the 0.1, 4.3 and 0.8 second runs, the
		// freeze lands between 4.4 and 5.2 seconds later.
		Player.transform.position = new Vector3(0f, 0f, 15f);
		Run(0.1f);
		Assert.True(Cirno.ReleasingPower && Cirno.animator.GetBool("ReleasingPower"));
		Run(4.3f);
		Assert.Equal(0f, Player.FrozenTimer);
		Run(0.8f);
		Assert.True(Player.FrozenTimer > 9f);
		Assert.True(baldi.Frozen && baldi.icicles.activeSelf && Cirno.Hit);
		Assert.False(playtime.Frozen);
		Run(2.5f);
		Assert.Contains(Played(Cirno), Cirno.aud_Hit.Contains);

		Player.transform.position = new Vector3(0f, 0f, 500f);
		Party.started = true;
		Run(2f);
		Assert.Equal(Cirno.CirnoPartyStandPlace.position, Agent(Cirno).destination);
	}

	[Fact]
	public void ChalkfaceShowsInSpoopModeAppearsAfterFifteenSecondsAndMakesMischief()
	{
		var baldi = Character<BaldiScript>("Baldi", 0f, -50f);
		var chances = Off<CharacterSpawnChanceScript>();
		chances.ChalkfaceSpawnChance = 3f;
		// Baldi and the spawn chances join Present so that Wire hands them to the chalkface
		// scripts made below.
		Present.AddRange(new object[] { baldi, chances });
		// Only slot 0 holds an item; the first mischief is expected to empty it.
		Gc.item = new[] { 5, 0, 0, 0, 0 };
		var face = Character<ChalkfaceAppearScript>("Chalkface", 0f, 10f);
		face.GetComponent<BoxCollider>().isTrigger = true;
		GameObject board = Plain(false, "Chalkboard");
		var spawning = board.AddComponent<ChalkfaceSpawningScript>();
		spawning.ChalkfaceShape = Enumerable.Range(0, 13).Select(i => new Sprite()).ToArray();
		(spawning.spriteImage, spawning.chalkfaceAppear) = (board.AddComponent<SpriteRenderer>(), face);
		Wire(spawning);
		// The classroom trigger sits on the player at the origin, so the player overlaps it from
		// the first fixed step.
		var trigger = Box("Classroom", 0f, 0f, 0f, trigger: true).gameObject.AddComponent<ChalkfaceTriggerScript>();
		(trigger.Chalkface, trigger.chalkfaceSpawn) = (board, spawning);
		Wire(trigger);
		var boards = Add<BlankChalkboardScript>();
		Wire(boards);
		Run(0.1f);
		Assert.False(board.activeSelf);
		Assert.Same(boards.NoChalkboard, boards.Wall.sharedMaterial);

		Gc.spoopMode = true;
		Run(0.1f);
		Assert.True(board.activeSelf);
		Assert.Same(boards.Chalkboard, boards.Wall8.sharedMaterial);
		// With mischief 1 set, Chalkface is expected to appear between 14.9 and 15.2 seconds after
		// spoop mode began, and four seconds later to have emptied the items and gone back to (0,
		// 0, 10).
		face.MischiefChooser = 1f;
		Run(14.8f);
		Assert.False(face.Appeared);
		Run(0.3f);
		Assert.True(face.Appeared && face.sprite.activeSelf);
		Assert.Equal(new[] { "Idle" }, spawning.chalkface.triggers);
		Run(4f);
		Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Gc.item);
		Assert.False(face.Appeared);
		Assert.Equal(new Vector3(0f, 0f, 10f), face.transform.position);

		(face.Appeared, face.MischiefChooser) = (true, 2f);
		Run(4f);
		Assert.Equal(Player.transform.position, Agent(baldi).destination);
		Assert.Equal(new[] { face.aud_Laugh, face.aud_Laugh }, Played(face));
	}

	[Fact]
	public void CloudyCopterTurnsOnTheBlowPointOfItsSpawnAndAllOffWhenItLeaves()
	{
		var spawnpoint = Add<CloudyCopterSpawnpointScript>();
		spawnpoint.newLocation = Enumerable.Range(0, 12).Select(i => Point(i * 10f, 0f, 50f)).ToArray();
		var copter = Add<AudioSource>("CloudyCopter").gameObject.AddComponent<CloudyCopterScript>();
		(copter.spawnpoint, copter.wanderTarget) = (spawnpoint, spawnpoint.transform);
		Wire(copter);
		var blow = Add<CCBlowpointControllerScript>();
		(blow.spawnpoint, blow.CloudyCopter, blow.playerTransform) = (spawnpoint, copter, Player.transform);
		Wire(blow);
		// The blow points, particles and blow targets are twelve numbered fields each, reached by
		// name through reflection.
		GameObject Field(string name) => (GameObject)typeof(CCBlowpointControllerScript).GetField(name).GetValue(blow);
		GameObject[] points = Enumerable.Range(1, 12).Select(i => Field("Blowpoint" + i)).ToArray();
		Transform[] targets = Enumerable.Range(1, 12).Select(i => Point(i * 3f, 0f, i * 5f)).ToArray();
		for (int i = 0; i < 12; i++)
			typeof(CCBlowpointControllerScript).GetField("Blow" + (i + 1)).SetValue(blow, targets[i]);
		Run(0.1f);
		Assert.DoesNotContain(points, p => p.activeSelf);

		// A 0.05 wait makes the copter spawn during the next run, five units above the spawn
		// location, with only the blow point and particle of that id turned on.
		copter.waitTime = 0.05f;
		Run(0.1f);
		int id = spawnpoint.id;
		Assert.True(copter.active);
		Assert.Equal(spawnpoint.newLocation[id].position + new Vector3(0f, 5f, 0f), copter.transform.position);
		Assert.Same(points[id], Assert.Single(points, p => p.activeSelf));
		Assert.True(Field("Particle" + (id + 1)).activeSelf);
		Vector3 target = targets[id].position;
		// The player is pushed along one axis toward the target at height 4: for id 0 the target
		// is (3, 0, 5), which gives (3, 4, 0) or (0, 4, 5).
		Assert.Contains(Player.BlowThing, new[] { new Vector3(target.x, 4f, 0f), new Vector3(0f, 4f, target.z) });

		copter.activeTime = 0.05f;
		Run(0.1f);
		Assert.False(copter.active || Player.OnBlowing);
		Assert.DoesNotContain(points, p => p.activeSelf);
		Assert.Equal(copter.aud_Pah, copter.GetComponent<AudioSource>().clip);
		Assert.Equal(-15f, copter.transform.position.y);
	}

	[Fact]
	public void FrannieOpensTheWishMenuOnAClickFromWithinTenThenRechargesAndLaterDespawns()
	{
		Spots(Point(0f, 0f, 8f));
		Camera();
		var frannie = Character<FrannieScript>("Frannie the Fairy", 0f, 8f);
		frannie.WishMenu = Host.Prefab(Plain(true, "WishMenu"));
		frannie.WishMenu.AddComponent<WishButtonScript>();
		Gc.Frannie = frannie.gameObject;
		Cursor.lockState = CursorLockMode.Locked;
		// At twelve units, beyond ten, a click opens nothing; from the origin, eight units away,
		// it opens the menu.
		Player.transform.position = new Vector3(0f, 0f, -4f);
		Run(0.1f);
		Input.ClickMouse();
		Run(0.1f);
		Assert.Null(GameObject.Find("WishMenu(Clone)"));

		Player.transform.position = Vector3.zero;
		Input.ClickMouse();
		Host.Frame(0.01f); // a rendered frame with no fixed step, as at high frame rates
		Run(0.1f);
		var wish = GameObject.Find("WishMenu(Clone)").GetComponent<WishButtonScript>();
		Assert.Same(Gc, wish.gc);
		Assert.Same(frannie.WishActivator, wish.wishActivator);
		Assert.Equal(CursorLockMode.None, Cursor.lockState);
		Assert.Same(frannie.wandUnLitSprite, Shown(frannie));
		// The menu is renamed so that the later Find sees only a new one: the click during the
		// recharge must open none for 119.7 seconds, and the wand is expected to be lit again
		// within the next half second.
		wish.name = "Wished";
		Input.ClickMouse();
		Run(119.7f);
		Assert.Null(GameObject.Find("WishMenu(Clone)"));
		Run(0.5f);
		Assert.Same(frannie.wandLitSprite, Shown(frannie));

		frannie.disappearTimer = 0.05f;
		Run(0.1f);
		Assert.False(frannie.gameObject.activeSelf);
	}

	[Fact]
	public void GifttanyGivesAGiftOrAnEmptyBoxThenWaitsThirtySecondsCountedOnlyWhenFar()
	{
		Spots(Point(0f, 0f, 30f));
		var gifttany = Character<GifttanyScript>("Gifttany", 0f, 30f);
		gifttany.GetComponent<BoxCollider>().isTrigger = true;
		Player.transform.position = new Vector3(0f, 0f, 200f);
		Gc.item = new[] { 1, 2, 3, 4, 5 };
		Run(0.1f);
		gifttany.giveChance = 30f;
		Player.transform.position = new Vector3(0f, 0f, 30f);
		Run(0.1f);
		Assert.True(gifttany.CanCollect);

		Gc.item[4] = 0;
		Run(0.1f);
		Assert.InRange(Gc.item[4], 1, 30);
		Assert.Contains(Played(gifttany), gifttany.audGreeting.Contains);
		// Ten seconds near leave the cool-down at 30 with the NoGift face; it is expected to count
		// down only once the player is 200 units away, bringing back WithGift within 30.2 seconds.
		Run(10f);
		Assert.Equal(30f, gifttany.giveCool);
		Assert.Same(gifttany.NoGift, Shown(gifttany));
		Player.transform.position = new Vector3(0f, 0f, 200f);
		Run(30.2f);
		Assert.Same(gifttany.WithGift, Shown(gifttany));

		(Gc.item[0], gifttany.giveChance) = (0, 80f);
		// With slot 0 emptied and the chance field at 80, this visit is expected to give the empty
		// box: the slot stays 0, the face turns Sad and audEmptyBox is played last.
		Player.transform.position = new Vector3(0f, 0f, 30f);
		Run(0.1f);
		Assert.Equal(0, Gc.item[0]);
		Assert.Same(gifttany.Sad, Shown(gifttany));
		Assert.Equal(gifttany.audEmptyBox, Played(gifttany).Last());
	}

	[Fact]
	public void HoneybunWandersGoesToItsStandForThePartyAndShowsWhatItHolds()
	{
		Spots(Point(20f, 0f, 0f));
		var honeybun = Character<HoneybunScript>("Honeybun", 0f, 0f);
		Run(0.1f);
		Assert.Equal(new Vector3(20f, 0f, 0f), Agent(honeybun).destination);
		Assert.Same(honeybun.WBsoda, Shown(honeybun));

		(Party.started, honeybun.BsodaBought) = (true, true);
		// Once the party starts with a soda bought, Honeybun heads for its stand and shows the
		// honeycomb.
		Run(3f);
		Assert.Equal(honeybun.HoneybunStandPlace.position, Agent(honeybun).destination);
		Assert.Same(honeybun.WHoneycomb, Shown(honeybun));
	}

	[Fact]
	public void MathChildChasesOnSightLaunchesItsGameAndStopsWhileItsWiresAreCut()
	{
		Spots(Point(-30f, 0f, 0f));
		// On layer 5 the player is expected to go unseen, so the child keeps wandering; back on
		// layer 0 it is seen.
		Player.gameObject.layer = 5;
		var child = Character<MathChildScript>("Math Child", 0f, 30f);
		child.LearningGame = Host.Prefab(Plain(true, "LearningGame"));
		child.LearningGame.AddComponent<MathGameScript>();
		Run(0.5f);
		Assert.False(child.playerSeen);
		Assert.Equal(new Vector3(-30f, 0f, 0f), Agent(child).destination);

		Player.gameObject.layer = 0;
		Run(0.1f);
		Assert.True(child.playerSeen);
		Assert.Equal(Player.transform.position, Agent(child).destination);
		Assert.Contains(Played(child), child.mc_spotted.Contains);
		child.WireCut();
		// WireCut stops the chase within 1.5 seconds; sight and wires are expected back between
		// 1.5 and 30.5 seconds after the cut.
		Run(1.5f);
		Assert.False(child.playerSeen);
		Assert.Same(child.CutWires, child.SpriteImage.sprite);
		Run(29f);
		Assert.True(child.playerSeen);
		Assert.Same(child.WithWires, child.SpriteImage.sprite);

		Cursor.lockState = CursorLockMode.Locked;
		// ActivateMath is expected to hand the game the controller, the child's bsc and the
		// player's position, and to free the cursor.
		child.ActivateMath();
		var game = GameObject.Find("LearningGame(Clone)").GetComponent<MathGameScript>();
		Assert.Equal((Gc, child.bsc, Player.transform.position), (game.gc, game.baldiScript, game.playerPosition));
		Assert.Equal(CursorLockMode.None, Cursor.lockState);
	}

	[Fact]
	public void PlandyLaysTrapsAwayFromThePlayerThatHoldThePlayerUnlessBooted()
	{
		Spots(Point(0f, 0f, 10f));
		var plandy = Character<PlandyScript>("Plandy", 0f, 10f);
		GameObject trap = Host.Prefab(Box("BearTrap", 0f, 0f, 0f, trigger: true).gameObject);
		var trapScript = trap.AddComponent<BeartrapScript>();
		trap.AddComponent<AudioSource>();
		(trapScript.spriteImage, trapScript.Closed, trapScript.aud_BearTrap) = (trap.AddComponent<SpriteRenderer>(), new Sprite(), Clip(1f));
		(plandy.BearTrap, plandy.BearTrapPlacer) = (trap, Point(0f, 0f, 50f));
		// Sets the place timer due and checks that nothing is laid while the player is at the
		// origin. It then moves the player to z = -100 and expects a trap within 0.6 seconds,
		// renamed so the next Find sees only a new one.
		BeartrapScript Lay()
		{
			plandy.PlaceTimer = 0.5f;
			Run(1f);
			Assert.Null(GameObject.Find("BearTrap(Clone)"));
			Player.transform.position = new Vector3(0f, 0f, -100f);
			Run(0.6f);
			var laid = GameObject.Find("BearTrap(Clone)").GetComponent<BeartrapScript>();
			laid.name = "Laid";
			return laid;
		}
		Run(0.1f);
		BeartrapScript first = Lay();
		Assert.Same(Player, first.player);
		Assert.Equal(new Vector3(0f, 0f, 50f), first.transform.position);
		Assert.InRange(plandy.PlaceTimer, 59f, 90f);
		// With boots on, the trap at z = 50 closes on the player but adds no trapped time.
		Player.BootsTimer = 5f;
		Run(0.1f);
		Player.transform.position = new Vector3(0f, 0f, 50f);
		Run(0.1f);
		Assert.True(first.Activated);
		Assert.Same(first.Closed, first.spriteImage.sprite);
		Assert.Equal(0f, Player.TrappedTimer);

		(Player.BootsTimer, Player.transform.position, plandy.BearTrapPlacer.position) = (0f, Vector3.zero, new Vector3(0f, 0f, 80f));
		BeartrapScript second = Lay();
		Player.transform.position = new Vector3(0f, 0f, 80f);
		Run(0.1f);
		Assert.True(second.Activated);
		Assert.InRange(Player.TrappedTimer, 4.8f, 5f);
	}

	[Fact]
	public void ShadowBaldiBlacksOutTheScreenWhileSeenAndAFlashStunsIt()
	{
		var shadow = Character<ShadowBaldiScript>("Shadow Baldi", 0f, 30f);
		Run(0.5f);
		// While Shadow Baldi is unseen, a flash does not stun it.
		shadow.Flashed();
		Assert.Equal(0f, shadow.StunTimer);

		shadow.ShadowBaldiRenderer.isVisible = true;
		Run(1f);
		Assert.True(shadow.Visible);
		Assert.InRange(shadow.BlackoutColor.color.a, 0.7f, 0.9f);
		// A flash while it is seen stops it (speed 0, Stunned sprite) and lets the blackout ease
		// to an alpha of 0.6 to 0.8.
		shadow.Flashed();
		Run(1f);
		Assert.True(shadow.Stunning);
		Assert.Same(shadow.Stunned, Shown(shadow));
		Assert.Equal(0f, Agent(shadow).speed);
		Assert.InRange(shadow.BlackoutColor.color.a, 0.6f, 0.8f);
	}

	[Fact]
	public void SlenderBaldiChasesWhileUnseenAtItsNotebookSpeedTeleportsAwayAndAFlashStunsIt()
	{
		// Three notebooks give an expected speed of 16, and it closes in from z = 60 while unseen.
		Gc.notebooks = 3;
		Spots(Point(0f, 0f, 20f), Point(0f, 0f, -80f));
		var slender = Character<SlenderBaldiScript>("Slender Baldi", 0f, 60f);
		Run(0.5f);
		Assert.Equal(16f, Agent(slender).speed);
		Assert.True(slender.transform.position.z < 60f);
		slender.Flashed();
		Assert.Equal(0f, slender.StunTimer);

		// A teleport due in 0.3 seconds moves it near the second spot at z = -80, with one Static
		// trigger and only the teleport clip played.
		slender.TeleportTimer = 0.3f;
		Run(0.5f);
		Assert.True(slender.transform.position.z < -75f);
		Assert.Equal(new[] { "Static" }, slender.Static.triggers);
		Assert.Equal(new[] { slender.SB_Teleport }, Played(slender));
		slender.SlenderBaldiRenderer.isVisible = true;
		Run(0.2f);
		Assert.True(Agent(slender).isStopped);
		slender.Flashed();
		Run(0.1f);
		Assert.Same(slender.Stunned, Shown(slender));
	}

	[Fact]
	public void TheTestArmsAfterFiveSecondsSeenStopsOthersAndBlindsOnContact()
	{
		Spots(Point(0f, 0f, 20f), Point(0f, 0f, 60f));
		var loop = Add<AudioSource>().gameObject.AddComponent<TheTestBlindLoop>();
		(loop.aud_BlindStart, loop.aud_BlindLoop) = (Clip(1f), Clip(2f));
		Present.Add(loop);
		var test = Character<TheTestScript>("The Test", 0f, 200f);
		test.GetComponent<BoxCollider>().isTrigger = true;
		// Inserted first so that Present lookups for TheTestScript give this test rather than the
		// inactive one the constructor made; any such field wired after this gets it.
		Present.Insert(0, test);
		var honeybun = Character<HoneybunScript>("Honeybun", 50f, 0f);
		test.TheTestRenderer.isVisible = true;
		Run(0.1f);
		Assert.Equal(new Vector3(0f, 2f, 60f), test.transform.position);
		Assert.True(test.Spotted && test.Triggered && test.Loop.activeSelf);
		Assert.Equal(new[] { "HeadIdle", "HeadFloat" }, test.Head.triggers);
		Assert.False(Agent(honeybun).isStopped);
		// Five seconds in view arm it and stop the other characters.
		Run(5f);
		Assert.True(test.Activated && Agent(honeybun).isStopped);

		test.TheTestRenderer.isVisible = false;
		// Once armed and no longer seen, it is expected to blind: body hidden, other characters
		// moving again, a black skybox and black fog at density 0.08. All of this is undone after
		// 120 seconds, when the blind loop has played its two clips and stopped.
		Run(0.2f);
		Assert.True(test.Blinded);
		Assert.False(test.Body.activeSelf || Agent(honeybun).isStopped);
		Assert.Equal((test.blackSky, Color.black, 0.08f), (RenderSettings.skybox, RenderSettings.fogColor, RenderSettings.fogDensity));
		Run(120f);
		Assert.False(test.Blinded || RenderSettings.fog);
		Assert.Same(test.NormSky, RenderSettings.skybox);
		Assert.Equal(new[] { loop.aud_BlindStart, loop.aud_BlindLoop }, loop.GetComponent<AudioSource>().playedClips);
		Assert.False(loop.GetComponent<AudioSource>().isPlaying);

		var sprite = Add<SpriteRenderer>().gameObject.AddComponent<TheTestSpriteScript>();
		(sprite.sprites, sprite.cam, sprite.body) = (Enumerable.Range(0, 16).Select(i => new Sprite()).ToArray(), Point(10f, 0f, 0f), Point(0f, 0f, 0f));
		// The camera is due east of the body, which faces 45 degrees, so the camera sits 45
		// degrees off its facing, two steps of 22.5 degrees for 16 sprites; sprite 2 is expected.
		sprite.body.rotation = Quaternion.Euler(0f, 45f, 0f);
		Run(0.1f);
		Assert.Same(sprite.sprites[2], sprite.GetComponent<SpriteRenderer>().sprite);
	}

	[Fact]
	public void TwoHeadedBaldiTellsBaldiWhereThePlayerIsEveryTwentySecondsUnlessNameTagged()
	{
		var baldi = Character<BaldiScript>("Baldi", 0f, -100f);
		Present.Add(baldi);
		Spots(Point(0f, 0f, 50f));
		var heads = Character<TwoHeadedBaldiScript>("Two Headed Baldi", 0f, 50f);
		Run(0.1f);
		Assert.Equal(Vector3.zero, Agent(baldi).destination);
		Assert.Equal(new[] { heads.aud_OverHere }, Played(heads));

		Player.transform.position = new Vector3(5f, 0f, 0f);
		Run(19f);
		Assert.Equal(Vector3.zero, Agent(baldi).destination);
		// The next call falls 20 seconds after the first, about 0.9 seconds into this three-second
		// tag, so it is held until the tag ends near 22.1 seconds and then sends Baldi to (5, 0,
		// 0).
		Player.NameTagTimer = 3f;
		Run(1.5f);
		Assert.Equal(Vector3.zero, Agent(baldi).destination);
		Run(2f);
		Assert.Equal(Player.transform.position, Agent(baldi).destination);
	}

	[Fact]
	public void ColyderpDollFollowsBaldisStageAndShowsForFortyFiveSeconds()
	{
		var baldi = Character<BaldiScript>("Baldi", 0f, 120f);
		var doll = Add<ColyderpDollScript>();
		(doll.image, doll.Stage, doll.Baldi) = (Add<RectTransform>(), Add<Animator>(), baldi);
		var slider = Add<CDSliderScript>();
		(slider.ColyderpDollTimer, slider.ColyderpDoll) = (Add<Slider>(), doll);
		slider.ColyderpDollTimer.maxValue = 45f;
		var detector = Add<ColyderpDollDetectorScript>();
		detector.player = Player.transform;
		Run(0.1f);
		Assert.Equal("Stage1", doll.Stage.triggers.Last());
		Assert.Equal(-200f, doll.image.anchoredPosition.y);
		foreach (float z in new[] { 40f, 10f })
		{
			baldi.transform.position = new Vector3(0f, 0f, z);
			Run(0.1f);
		}
		Assert.Equal(new[] { "Stage3", "Stage4" }, doll.Stage.triggers.Skip(2));
		Assert.Equal(new Vector3(0f, 16f, 0f), detector.transform.position);

		doll.Active = true;
		// While active, the slider counts down from 45, reaching 35 after ten seconds, and the
		// image rises to y = 81.9; after 45 seconds in all, both reset.
		Run(10f);
		Assert.Equal(81.9f, doll.image.anchoredPosition.y);
		Assert.Equal(35f, slider.ColyderpDollTimer.value, 0.1f);
		Run(35.1f);
		Assert.False(doll.Active);
		Assert.Equal(-200f, doll.image.anchoredPosition.y);
		Assert.Equal(45f, slider.ColyderpDollTimer.value);
	}

	[Theory]
	[InlineData(typeof(BaldiScript))]
	[InlineData(typeof(CraftersScript))]
	[InlineData(typeof(DaveMicrobotScript))]
	[InlineData(typeof(FirstPrizeScript))]
	[InlineData(typeof(FrannieScript))]
	[InlineData(typeof(GifttanyScript))]
	[InlineData(typeof(HoneybunScript))]
	[InlineData(typeof(MariiScript))]
	[InlineData(typeof(MathChildScript))]
	[InlineData(typeof(PlandyScript))]
	[InlineData(typeof(PlaytimeScript))]
	[InlineData(typeof(PrincipalScript))]
	[InlineData(typeof(ShadowBaldiScript))]
	[InlineData(typeof(SlenderBaldiScript))]
	[InlineData(typeof(SweepScript))]
	[InlineData(typeof(TwoHeadedBaldiScript))]
	[InlineData(typeof(WilsonScript))]
	public void CirnosFreezeHoldsACharacterWithinFortyUnitsForTenSeconds(Type type)
	{
		Player.transform.position = new Vector3(0f, 0f, 500f);
		Spots(Point(0f, 0f, 0f));
		// Near stands 30 units out and Far 50, so only Near is expected within Cirno's forty-unit
		// reach.
		MonoBehaviour near = Character(type, "Near", 30f, 0f), far = Character(type, "Far", -50f, 0f);
		bool Frozen(MonoBehaviour c) => (bool)type.GetField("Frozen").GetValue(c);
		GameObject Icicles(MonoBehaviour c) => (GameObject)type.GetField("icicles").GetValue(c);
		Run(0.1f);
		foreach (MonoBehaviour c in new[] { near, far })
			type.GetMethod("Freeze").Invoke(c, null);
		Assert.True(Frozen(near) && Icicles(near).activeSelf && Agent(near).isStopped && Cirno.Hit);
		Assert.False(Frozen(far) || Icicles(far).activeSelf);
		// The hold is expected to end between 9.8 and 10.2 seconds after Freeze.
		Run(9.8f);
		Assert.True(Frozen(near) && Agent(near).isStopped);
		Run(0.4f);
		Assert.False(Frozen(near) || Icicles(near).activeSelf);
	}

	[Theory]
	[InlineData(typeof(CirnoScript), 20f, 14f)]
	[InlineData(typeof(FrannieScript), 15f, 10f)]
	[InlineData(typeof(GifttanyScript), 22f, 17f)]
	[InlineData(typeof(HoneybunScript), 18f, 13f)]
	[InlineData(typeof(MathChildScript), 18f, 12f)]
	[InlineData(typeof(PlandyScript), 23f, 18f)]
	[InlineData(typeof(ShadowBaldiScript), 10f, 6f)]
	[InlineData(typeof(SlenderBaldiScript), 10f, 6f)]
	[InlineData(typeof(TwoHeadedBaldiScript), 20f, 12f)]
	public void CharactersSlowDownDuringTheFlood(Type type, float normal, float flooded)
	{
		// On layer 5 the player is expected to go unseen, so each speed is the character's wander
		// speed, for example Cirno at 20, and 14 in the flood.
		Player.gameObject.layer = 5;
		MonoBehaviour character = Character(type, "Character", 0f, 0f);
		Run(0.1f);
		Assert.Equal(normal, Agent(character).speed);
		Flood.started = true;
		Run(0.1f);
		Assert.Equal(flooded, Agent(character).speed);
	}

	[Fact]
	public void DisorientingAudioDeafensBaldiForThirtySecondsPausesWithTheGameAndGoesAway()
	{
		var baldi = Character<BaldiScript>("Baldi", 0f, 50f);
		var marii = Character<MariiScript>("Marii", 0f, -50f);
		AudioSource sound = Add<AudioSource>("AudioPlayer");
		sound.clip = Clip(40f);
		var audioPlayer = sound.gameObject.AddComponent<AudioPlayerScript>();
		audioPlayer.baldi = baldi;
		Vector3 noise = new Vector3(5f, 0f, 5f);
		Run(0.1f);
		Assert.True(sound.isPlaying);
		// While the audio plays, Baldi ignores a noise that Marii goes straight to.
		baldi.Hear(noise, 1f);
		marii.Hear(noise, 1f);
		Assert.NotEqual(noise, Agent(baldi).destination);
		Assert.Equal(noise, Agent(marii).destination);

		// A zero time scale pauses the sound, and a scale of 1 resumes it.
		Time.timeScale = 0f;
		Run(0.1f);
		Assert.False(sound.isPlaying);
		Time.timeScale = 1f;
		Run(0.1f);
		Assert.True(sound.isPlaying);
		// The bool conversion turns false once the object is destroyed, so the player is expected
		// to be gone after these 30 seconds, and Baldi then hears again.
		Run(30f);
		Assert.False((bool)audioPlayer);
		baldi.Hear(noise, 1f);
		Assert.Equal(noise, Agent(baldi).destination);
	}

	[Fact]
	public void BaldiStopsToReadAMathBookUnlessEatingAndUnreadBooksVanish()
	{
		var baldi = Character<BaldiScript>("Baldi", 0f, 0f);
		// While eating, Baldi is expected to pass over the book at his own position: the book
		// stays and he does not read it.
		baldi.AppleEating = true;
		MathBookScript Book(float z)
		{
			var book = Box("MathBook", 0f, 0f, z, trigger: true).gameObject.AddComponent<MathBookScript>();
			book.baldi = baldi;
			return book;
		}
		MathBookScript read = Book(0f), unread = Book(300f);
		Run(0.5f);
		Assert.True((bool)read);
		Assert.False(baldi.ReadingBook);

		baldi.AppleEating = false;
		Run(0.1f);
		Assert.False((bool)read);
		baldi.Hear(new Vector3(0f, 0f, 50f), 1f);
		// Reading holds him at z = 0 despite the noise at z = 50 and ends between 9.5 and 10.5
		// seconds; the unread book at z = 300 is gone by about 151 seconds in.
		Run(9.5f);
		Assert.True(baldi.ReadingBook);
		Assert.Equal(0f, baldi.transform.position.z);
		Run(1f);
		Assert.False(baldi.ReadingBook);
		Assert.True(baldi.transform.position.z > 0f);
		Run(140f);
		Assert.False((bool)unread);
	}
}
