/*
 * Tests of in-level structures, each built from boxes, points and animators around a main camera
 * at the origin that looks along +z. A mouse click sends a ray along the camera's view, so a box
 * placed ahead on z is what gets clicked. Animator triggers and AudioSource playedClips record
 * presses, spins and sounds, while positions, materials and flags show the results after Run
 * advances time.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The structures: the conveyor belt and the pushes, green laser buttons, roto halls, the entrance,
/// the crosshair, the random boards and spawns, and the sprites that face the camera.
/// </summary>
public class StructureTests : SceneTest
{
	/// <summary>
	/// The animator a button fires Pressed on, so each press shows up in its triggers list.
	/// </summary>
	static Animator Pressed() => Add<Animator>("ButtonAnimator");

	// A wall button named "Button" in front of the main camera, with a script of the given kind.
	static T WallButton<T>(float z) where T : Component
	{
		// The box is solid and named "Button" so the click ray stops on it, and it carries the
		// AudioSource the button scripts play through.
		T button = Box("Button", 0f, 0f, z).gameObject.AddComponent<T>();
		button.gameObject.AddComponent<AudioSource>();
		return button;
	}

	[Fact]
	public void ConveyorButtonTurnsTheBeltWhichPushesThePlayerAndScrollsItsTexture()
	{
		Camera(0f, 4f, 0f);
		var player = Box("Player", 0f, 4f, 0f, tag: "Player").gameObject.AddComponent<PlayerScript>();
		// Inside the belt zone the player moves at 5 units per second toward WanderBelt at z 20,
		// reaching z 5 after 1 s. Over the same second the texture offset moves to 0.8.
		player.BeltSpeed = 5f;
		var cbc = Add<ConveyorBeltControllerScript>();
		BoxCollider zone = Box("ConveyorBelt", 0f, 4f, 0f, trigger: true, tag: "ConveyorBelt");
		zone.size = new Vector3(10f, 4f, 40f);
		var belt = zone.gameObject.AddComponent<BeltScript>();
		(belt.WanderBelt, belt.WanderBelt2, belt.cbc, belt.player, belt.playerTransform) = (Point(0f, 0f, 20f), Point(0f, 0f, -20f), cbc, player, player.transform);
		var texture = Add<BeltTexture>();
		(texture.ConveyorTexture, texture.cbc, texture.Belt, texture.BeltOp) = (Add<MeshRenderer>(), cbc, new Material(), new Material());
		var button = Box("Button", 0f, 4f, 3f).gameObject.AddComponent<ButtonConveyor>();
		button.gameObject.AddComponent<AudioSource>();
		(button.player, button.cbc, button.Button) = (player.transform, cbc, Pressed());
		Run(1f);
		Assert.Equal(5f, player.transform.position.z, 0.2f);
		Assert.Same(texture.Belt, texture.ConveyorTexture.sharedMaterial);
		Assert.Equal(0.8f, texture.Belt.GetTextureOffset("_MainTex").y, 0.05f);

		// A click while the time scale is 0 does not flip the belt.
		Time.timeScale = 0f;
		Input.ClickMouse();
		Run(0.1f);
		Time.timeScale = 1f;
		Assert.False(cbc.Opposite);
		// A click at normal speed flips it. BeltWander becomes the -20 end, and over 1 s the
		// player is carried back from z 5 to about 0 on the opposite material.
		Input.ClickMouse();
		Run(1f);
		Assert.True(cbc.Opposite);
		Assert.Equal(new[] { "Pressed" }, button.Button.triggers);
		Assert.Equal(-20f, player.BeltWander.z);
		Assert.Equal(0f, player.transform.position.z, 0.5f);
		Assert.Same(texture.BeltOp, texture.ConveyorTexture.sharedMaterial);
	}

	[Fact]
	public void BootsATrapAndAFreezeHoldThePlayerAgainstThePushes()
	{
		var player = Box("Player", 0f, 4f, 0f, tag: "Player").gameObject.AddComponent<PlayerScript>();
		Box("Blowpoint1", 0f, 4f, 0f, trigger: true, tag: "Blowpoint").size = new Vector3(100f, 4f, 4f);
		(player.BlowThing, player.BlowSpeed, player.BootsTimer) = (new Vector3(50f, 4f, 0f), 5f, 1f);
		Run(0.9f);
		Assert.Equal(0f, player.transform.position.x);
		Run(1.1f);
		Assert.Equal(5f, player.transform.position.x, 0.2f);
		Assert.True(player.OnBlowing);

		// Together the trap and then the freeze keep the player at x 5 through 14.8 s. The push
		// then resumes and gives another 5 units by 15.9 s.
		player.BearTrapped();
		Run(4.9f);
		player.Freeze();
		Run(9.9f);
		Assert.Equal(5f, player.transform.position.x, 0.2f);
		Run(1.1f);
		Assert.Equal(10f, player.transform.position.x, 0.2f);
	}

	[Fact]
	public void GreenLaserButtonsToggleTheBarrierWithACooldownButNotDuringTheEvent()
	{
		Camera();
		// The laser event sits on an inactive object. Only its started flag is changed later.
		var laserEvent = Off<LaserDoorEvent>();
		var door = Add<AudioSource>().gameObject.AddComponent<GreenLaserDoorScript>();
		(door.LaserDoorEvent, door.LaserBarrier, door.LaserSound) = (laserEvent, Plain(), Clip(1f));
		var button = WallButton<ButtonGreenLaser>(5f);
		(button.player, button.GreenLaserDoor, button.Button) = (Point(0f, 0f, 0f), door, Pressed());
		void Press(float seconds)
		{
			Input.ClickMouse();
			Run(seconds);
		}
		Run(0.1f);
		Assert.True(door.LaserBarrier.activeSelf);
		// The first press turns the barrier off. A press 0.1 s later is within the cooldown and
		// changes nothing, and a press 3 s on turns the barrier back on.
		Press(0.1f);
		Assert.False(door.LaserBarrier.activeSelf);
		Press(3f);
		Assert.False(door.LaserBarrier.activeSelf);
		Press(0.1f);
		Assert.True(door.LaserBarrier.activeSelf);
		// All three presses fire Pressed, even the one the cooldown blocks.
		Assert.Equal(3, button.Button.triggers.Count);

		// With the event started, the barrier is off and a press does not raise it. It stays off
		// after the event stops.
		laserEvent.started = true;
		Run(3.1f);
		Press(0.1f);
		Assert.False(door.LaserBarrier.activeSelf);
		laserEvent.started = false;
		Run(0.1f);
		Assert.False(door.LaserBarrier.activeSelf);
	}

	[Fact]
	public void RotoHallButtonRunsTheFourSpinsInTurnButNotWhileSpinning()
	{
		Camera();
		var hall = Add<AudioSource>().gameObject.AddComponent<RotoHallScript>();
		(hall.Spin, hall.aud_RotoHallStart, hall.aud_RotoHallLoop, hall.aud_RotoHallEnd) = (Add<Animator>(), Clip(1f), Clip(2f), Clip(1f));
		var button = WallButton<ButtonRotoHall>(5f);
		(button.player, button.RotoHall, button.Button) = (Point(0f, 0f, 0f), hall, Pressed());
		Run(0.1f);
		// Five presses 3.6 s apart give only three spins, so presses that land while the hall is
		// spinning are ignored.
		for (int press = 0; press < 5; press++)
		{
			Input.ClickMouse();
			Run(3.6f);
		}
		Assert.Equal(new[] { "Spin1", "Spin2", "Spin3" }, hall.Spin.triggers);
		// After a 4 s rest, a press gives Spin4 and AlreadySpin drops back to 0, completing the
		// cycle of four.
		Run(4f);
		Input.ClickMouse();
		Run(0.1f);
		Assert.Equal(new[] { "Spin1", "Spin2", "Spin3", "Spin4" }, hall.Spin.triggers);
		Assert.Equal(0f, hall.AlreadySpin);
		Assert.Equal(new[] { hall.aud_RotoHallStart, hall.aud_RotoHallLoop, hall.aud_RotoHallEnd }, hall.GetComponent<AudioSource>().playedClips.Take(3));
	}

	[Fact]
	public void CornerRotoHallTurnsThreeQuartersThenBackAQuarter()
	{
		Camera();
		var corner = Add<AudioSource>().gameObject.AddComponent<RotoHallCornerScript>();
		(corner.RotoHallRoation, corner.aud_RotoHallStart, corner.aud_RotoHallLoop, corner.aud_RotoHallEnd) = (Point(0f, 0f, 20f), Clip(1f), Clip(2f), Clip(1f));
		var button = WallButton<ButtonRotoHallCorner>(5f);
		(button.player, button.RotoHall, button.Button) = (Point(0f, 0f, 0f), corner, Pressed());
		float Yaw() => corner.RotoHallRoation.eulerAngles.y;
		Run(0.1f);
		// The second click comes 1 s in, while the corner is still spinning, and starts nothing.
		// After the first turn ends, AlreadySpin is 1 and the yaw reads 90.
		Input.ClickMouse();
		Run(1f);
		Input.ClickMouse();
		Run(20.5f);
		Assert.Equal(1f, corner.AlreadySpin);
		Assert.False(corner.Spinning);
		Assert.Equal(90f, Yaw(), 1f);

		Input.ClickMouse();
		Run(7.5f);
		Assert.Equal(0f, corner.AlreadySpin);
		// The return turn brings the yaw to 0. eulerAngles.y is given within 0 to 360, so 0 may
		// read as just under 360.
		Assert.True(Yaw() < 1f || Yaw() > 359f);
	}

	[Fact]
	public void LoweringTheEntranceClosesItsGateAndElevatorAndRaiseLiftsIt()
	{
		var entrance = Add<AudioSource>("Entrance").gameObject.AddComponent<EntranceScript>();
		entrance.Barrier = Plain(false);
		(entrance.NearExitTrigger, entrance.ExitTrigger) = (Point(0f, 0f, 0f).gameObject, Point(0f, 0f, 5f).gameObject);
		(entrance.Gate, entrance.Elevate, entrance.aud_GateClose) = (Add<Animator>(), Add<Animator>(), Clip(1f));
		entrance.ElevateSound = Add<AudioSource>().gameObject.AddComponent<ElevateScript>();
		entrance.ElevateSound.aud_ElvClose = Clip(1f);
		Run(0.1f);
		// Lower shows the barrier, drops both triggers to y -10, fires the gate and elevator
		// triggers, and plays each clip on its own source.
		entrance.Lower();
		Assert.True(entrance.Barrier.activeSelf);
		Assert.Equal((-10f, -10f), (entrance.NearExitTrigger.transform.position.y, entrance.ExitTrigger.transform.position.y));
		Assert.Equal(new[] { "Close" }, entrance.Gate.triggers);
		Assert.Equal(new[] { "ElvClose" }, entrance.Elevate.triggers);
		Assert.Equal(new[] { entrance.ElevateSound.aud_ElvClose }, entrance.ElevateSound.GetComponent<AudioSource>().playedClips);
		Assert.Equal(new[] { entrance.aud_GateClose }, entrance.GetComponent<AudioSource>().playedClips);

		// Raise lifts the entrance to y 10 but leaves the exit trigger at -10.
		entrance.Raise();
		Assert.Equal(10f, entrance.transform.position.y);
		Assert.Equal(-10f, entrance.ExitTrigger.transform.position.y);
	}

	[Fact]
	public void CrosshairShowsForUsableThingsWithinTheirReach()
	{
		Camera();
		var crosshair = Add<MouseAppearingScript>();
		(crosshair.MouseCursor, crosshair.playerTransform) = (Plain(false), Point(0f, 0f, 0f));
		BoxCollider target = Box("Door", 0f, 0f, 12f, tag: "Door");
		// Each call moves, retags and renames the one target, runs a frame, and reports whether
		// the crosshair showed.
		bool ShownAt(float z, string tag = "Untagged", string name = "Thing")
		{
			(target.transform.position, target.tag, target.name) = (new Vector3(0f, 0f, z), tag, name);
			Run(0.1f);
			return crosshair.MouseCursor.activeSelf;
		}
		// A Door shows the crosshair at 12 units but not at 16, and an Item only at 8. An untagged
		// object shows it at 8 only when named Frannie the Fairy.
		Assert.True(ShownAt(12f, "Door"));
		Assert.False(ShownAt(16f, "Door"));
		Assert.False(ShownAt(12f, "Item"));
		Assert.True(ShownAt(8f, "Item"));
		Assert.True(ShownAt(8f, name: "Frannie the Fairy"));
		Assert.False(ShownAt(8f));
	}

	[Fact]
	public void BoardsItemsAndTheRulerAreRolledOnceAtStart()
	{
		var boards = Add<RandomGeneratedChalkboardScript>();
		boards.Chalkboard = Enumerable.Range(0, 26).Select(i => new Material()).ToArray();
		MeshRenderer[] walls = Enumerable.Range(1, 15).Select(i => Add<MeshRenderer>()).ToArray();
		// The fifteen walls are set by reflection into the fields Wall, Wall2 and so on up to
		// Wall15.
		for (int i = 0; i < walls.Length; i++)
			typeof(RandomGeneratedChalkboardScript).GetField(i == 0 ? "Wall" : "Wall" + (i + 1)).SetValue(boards, walls[i]);
		var items = Add<RandomItemsSpawnScript>();
		items.Items = Enumerable.Range(0, 30).Select(i => Plain(false)).ToArray();
		var selector = Add<AILocationSelectorScript>();
		selector.rulerLocation = new[] { Point(10f, 0f, 0f), Point(-10f, 0f, 30f) };
		var ruler = Add<RulerSpawnScript>();
		(ruler.wanderer, ruler.location) = (selector, selector.transform);
		Run(0.1f);
		Assert.All(walls, w => Assert.Contains(w.sharedMaterial, boards.Chalkboard));
		Assert.Single(items.Items, i => i.activeSelf);
		// The ruler ends up 4 units above one of the two ruler locations.
		Assert.Contains(ruler.transform.position - Vector3.up * 4f, selector.rulerLocation.Select(p => p.position));
	}

	[Fact]
	public void SpritesFaceTheCameraAndPickTheirAngleAndClicksHideTheNotebook()
	{
		Camera camera = Camera();
		// With the camera turned 90° about y it looks along +x, so the billboard facing it reads a
		// forward x of 1.
		camera.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		var billboard = Add<Billboard>("Sprite", 5f, 0f, 0f);
		Transform body = Point(0f, 0f, 0f), viewer = Point(0f, 0f, 10f);
		body.rotation = Quaternion.Euler(0f, 90f, 0f);
		var prize = Add<SpriteRenderer>().gameObject.AddComponent<FirstPrizeSpriteScript>();
		(prize.sprites, prize.cam, prize.body) = (Enumerable.Range(0, 16).Select(i => new Sprite()).ToArray(), viewer, body);
		var debug = Add<DebugFirstPrizeScript>();
		debug.first = Point(1f, 0f, 1f);
		debug.first.rotation = Quaternion.Euler(0f, 53.13f, 0f);
		// The notebook at x 12 sits behind the poster at x 8 on the camera's +x view. The first
		// click stops on the poster, and the notebook is hidden only after the poster is turned
		// off.
		var notebook = Box("MathNotebook", 12f, 0f, 0f).gameObject.AddComponent<ClickableTest>();
		GameObject poster = Box("Poster", 8f, 0f, 0f).gameObject;
		Run(0.1f);
		Assert.Equal(1f, billboard.transform.forward.x, 0.01f);
		Assert.Same(prize.sprites[8], prize.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal((4f, 4f), (debug.transform.position.x, debug.transform.position.z));

		viewer.position = new Vector3(0f, 0f, -10f);
		Input.ClickMouse();
		Run(0.1f);
		Assert.Same(prize.sprites[0], prize.GetComponent<SpriteRenderer>().sprite);
		Assert.True(notebook.gameObject.activeSelf);
		poster.SetActive(false);
		Input.ClickMouse();
		Run(0.1f);
		Assert.False(notebook.gameObject.activeSelf);
	}
}
