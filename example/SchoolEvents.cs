/*
 * Builds the School scene in code: a tagged player, four ground spots, the game controller, the
 * characters with their location selectors and the fourteen event scripts, then wires fields
 * between them. Hand-set references come first; WirePlain then fills only what is still null on
 * each event, the countdown and FancyGraphics, so it never replaces a reference set here. Objects
 * made by Inactive, and Marii once she is switched off, get no Start or Update from the frame loop
 * while they stay inactive. Every selector's lists are the shared Spots array, so each wander or
 * spawn lands on one of those four points.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// The School scene's event cycle, built the way the scene wires it: the fourteen event scripts on
/// their objects, each wired to the others and to plain objects for what their effects touch.
/// The characters the party calls sit on inactive objects, as when they were not rolled present,
/// except the principal and Gotta Sweep, which it always calls.
/// </summary>
public class SchoolEvents
{
	/// <summary>
	/// One field for each event script, each also held in Events.
	/// </summary>
	public readonly BonusTimeEvent BonusTime;
	public readonly CallingMariiEvent CallingMarii;
	public readonly FloodEvent Flood;
	public readonly FogEvent Fog;
	public readonly HideAndSeekEvent HideAndSeek;
	public readonly LaserDoorEvent LaserDoor;
	public readonly LockdownEvent Lockdown;
	public readonly LoskySilentRulerEvent LoskySilentRuler;
	public readonly MelanieDayOffEvent MelanieDayOff;
	public readonly MovingDoorBroke MovingDoorBroke;
	public readonly OutOfOrderEvent OutOfOrder;
	public readonly PartyEvent Party;
	public readonly PowerOutageEvent PowerOutage;
	public readonly VendingMachineChangeEvent VendingMachineChange;
	/// <summary>
	/// The fourteen event scripts in the order they are built; WirePlain gives an event-typed field
	/// the first entry whose type matches exactly.
	/// </summary>
	public readonly MonoBehaviour[] Events;

	public readonly Transform Player;
	public readonly GameControllerScript Gc;
	public readonly MariiScript Marii;
	public readonly FancyGraphicsScript FancyGraphics;
	public readonly PrincipalScript Principal;
	public readonly SweepScript Sweep;
	public readonly TheTestScript TheTest;
	/// <summary>
	/// Four plain transforms at (60,0,0), (0,0,80), (-70,0,0) and (0,0,-90), shared by all of the
	/// selectors.
	/// </summary>
	public readonly Transform[] Spots;

	public SchoolEvents()
	{
		// Only the transform is kept; the object carries the "Player" tag and a BoxCollider but no
		// PlayerScript.
		Player = new GameObject("Player") { tag = "Player" }.transform;
		Player.gameObject.AddComponent<BoxCollider>();
		Spots = new[] { Spot(60f, 0f), Spot(0f, 80f), Spot(-70f, 0f), Spot(0f, -90f) };

		Gc = new GameObject("GameController").AddComponent<GameControllerScript>();
		// GameControllerScript.Start fetches an AudioSource from its own object, so one is added
		// here before any frame runs.
		Gc.gameObject.AddComponent<AudioSource>();
		Gc.notebookCount = new GameObject("NotebookCount").AddComponent<Text>();
		Gc.itemText = new GameObject("ItemText").AddComponent<Text>();

		Marii = Character<MariiScript>("Marii");
		// Switched off after Character has added her agent, so her Start and Update do not run
		// until something activates her object.
		Marii.gameObject.SetActive(false);
		// The selector's transform becomes her wanderTarget, and the out parameter puts that same
		// selector in her wanderer field.
		Marii.wanderTarget = Selector(out Marii.wanderer);
		Principal = Character<PrincipalScript>("Principal of the Thing");
		Principal.PrincipalPartyStandPlace = Spot(10f, 10f);
		Sweep = Character<SweepScript>("Gotta Sweep");
		Sweep.home = Spot(-10f, 10f);
		Sweep.SweepPartyStandPlace = Spot(12f, 10f);
		Sweep.wanderTarget = Selector(out Sweep.wanderer);
		TheTest = Inactive<TheTestScript>();

		FancyGraphics = new GameObject("Fancy Graphics").AddComponent<FancyGraphicsScript>();
		FancyGraphics.gameObject.AddComponent<AudioSource>();
		// A trigger collider reports contacts as trigger messages and does not block movement.
		FancyGraphics.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		FancyGraphics.transform.position = new Vector3(0f, -20f, 0f);
		FancyGraphics.player = Player;
		FancyGraphics.gc = Gc;
		FancyGraphics.wanderTarget = Selector(out FancyGraphics.wanderer);

		Events = new MonoBehaviour[]
		{
			BonusTime = Event<BonusTimeEvent>(), CallingMarii = Event<CallingMariiEvent>(), Flood = Event<FloodEvent>(),
			Fog = Event<FogEvent>(), HideAndSeek = Event<HideAndSeekEvent>(), LaserDoor = Event<LaserDoorEvent>(),
			Lockdown = Event<LockdownEvent>(), LoskySilentRuler = Event<LoskySilentRulerEvent>(),
			MelanieDayOff = Event<MelanieDayOffEvent>(), MovingDoorBroke = Event<MovingDoorBroke>(),
			OutOfOrder = Event<OutOfOrderEvent>(), Party = Event<PartyEvent>(), PowerOutage = Event<PowerOutageEvent>(),
			VendingMachineChange = Event<VendingMachineChangeEvent>(),
		};

		CallingMarii.Marii = Marii.gameObject;
		CallingMarii.mariiScript = Marii;
		Fog.TheTest = TheTest;
		HideAndSeek.FancyGraphics = FancyGraphics;
		MelanieDayOff.principal = Principal.gameObject;
		// All three fields take the controller itself.
		PowerOutage.NoteBookText = PowerOutage.itemText = PowerOutage.timerText = Gc;
		// Inactive, so the frame loop skips it; it carries only the Text set on the next line.
		PowerOutage.jumpCountText = Inactive<JumpRopeScript>();
		PowerOutage.jumpCountText.jumpCount = new GameObject("JumpCount").AddComponent<Text>();
		Lockdown.countdown = new GameObject("Countdown").AddComponent<CountdownScript>();
		Lockdown.countdown.gameObject.AddComponent<AudioSource>();
		Lockdown.countdown.LockdownEvent = Lockdown;
		Party.Principal = Principal;
		Party.Sweep = Sweep;
		Party.Baldi = Inactive<BaldiScript>();
		Party.Playtime = Inactive<PlaytimeScript>();
		Party.Crafters = Inactive<CraftersScript>();
		Party.TwoHeadedBaldi = Inactive<TwoHeadedBaldiScript>();
		Party.Gifttany = Inactive<GifttanyScript>();
		Party.Wilson = Inactive<WilsonScript>();
		Party.Plandy = Inactive<PlandyScript>();
		Party.Cirno = Inactive<CirnoScript>();
		Party.shadowBaldi = Inactive<ShadowBaldiScript>();
		Party.frannieScript = Inactive<FrannieScript>();
		Party.mathChild = Inactive<MathChildScript>();
		// Runs after the hand wiring and after Events is filled, because WirePlain keeps every
		// non-null field and looks event types up in Events.
		foreach (MonoBehaviour script in Events.Concat(new MonoBehaviour[] { Lockdown.countdown, FancyGraphics }))
			WirePlain(script);
		// WirePlain made these objects inactive, so this turns on each public field whose name
		// starts with "NormVen", and the other placeholders stay hidden. The foreach casts each
		// value to GameObject.
		foreach (GameObject normal in typeof(VendingMachineChangeEvent).GetFields().Where(f => f.Name.StartsWith("NormVen")).Select(f => f.GetValue(VendingMachineChange)))
			normal.SetActive(true);
	}

	/// <summary>
	/// Each event gets its own object named after its type, with an AudioSource already on it.
	/// </summary>
	T Event<T>() where T : MonoBehaviour
	{
		T script = new GameObject(typeof(T).Name).AddComponent<T>();
		script.gameObject.AddComponent<AudioSource>();
		return script;
	}

	/// <summary>
	/// The NavMeshAgent goes on before the script, so the script's Start finds it with
	/// GetComponent.
	/// </summary>
	static T Character<T>(string name) where T : MonoBehaviour
	{
		var go = new GameObject(name);
		go.AddComponent<NavMeshAgent>();
		return go.AddComponent<T>();
	}

	/// <summary>
	/// The object is switched off before the script is added, so its Start does not run while it
	/// stays inactive. No NavMeshAgent is added.
	/// </summary>
	static T Inactive<T>() where T : MonoBehaviour
	{
		var go = new GameObject(typeof(T).Name);
		go.SetActive(false);
		return go.AddComponent<T>();
	}

	/// <summary>
	/// A bare transform at ground height, used only as a target point.
	/// </summary>
	static Transform Spot(float x, float z)
	{
		Transform spot = new GameObject("Spot").transform;
		spot.position = new Vector3(x, 0f, z);
		return spot;
	}

	/// <summary>
	/// GetNewTarget, GetNewTargetHallway, FancyGraphicsSpawnpoint and RulerSpawnpoint all choose
	/// among the same points; the returned transform is the one those calls move.
	/// </summary>
	Transform Selector(out AILocationSelectorScript selector)
	{
		selector = new GameObject("AILocationSelector").AddComponent<AILocationSelectorScript>();
		selector.newLocation = selector.hallwayLocation = selector.fancyGraphicsLocation = selector.rulerLocation = Spots;
		return selector.transform;
	}

	// What the scene wires but nothing here sets: the other events, a hidden plain object for
	// each object field, a short clip for each clip and an Animator for each animator.
	void WirePlain(MonoBehaviour script)
	{
		// GetFields() lists only public fields, so private fields are left as they are.
		foreach (FieldInfo field in script.GetType().GetFields())
		{
			object value = field.GetValue(script);
			// Null slots of a clip array get a clip named after the field and slot: a field Songs
			// with two null slots gets "Songs0" and "Songs1". No array is created.
			if (value is AudioClip[] clips)
				for (int i = 0; i < clips.Length; i++)
					clips[i] ??= Clip(field.Name + i);
			// Anything already set is kept, including an array filled just above. A null field is
			// filled by its type: an event type gets the matching Events entry, and other types
			// such as Transform or Text stay null.
			if (value != null)
				continue;
			if (field.FieldType == typeof(GameObject))
			{
				// An empty object named after the field, kept inactive so that nothing it holds
				// shows.
				var plain = new GameObject(field.Name);
				plain.SetActive(false);
				field.SetValue(script, plain);
			}
			else if (field.FieldType == typeof(AudioClip))
				field.SetValue(script, Clip(field.Name));
			else if (field.FieldType == typeof(Animator))
				field.SetValue(script, new GameObject(field.Name).AddComponent<Animator>());
			else
				field.SetValue(script, Events.FirstOrDefault(e => e.GetType() == field.FieldType));
		}
	}

	/// <summary>
	/// 88200 samples at 44100 Hz on one channel make a two-second clip.
	/// </summary>
	static AudioClip Clip(string name) => AudioClip.Create(name, 44100 * 2, 1, 44100, false);
}
