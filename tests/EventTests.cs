/*
 * Builds the whole school with SchoolEvents and drives one event at a time by writing its timer
 * fields by name through reflection, then advancing simulated time. Begin shortens an event's wait
 * so its bell rings at once, and the event starts three seconds later. Each test checks the scene
 * just after the start and again once ActiveTime has passed. The theory runs all fourteen entries
 * of Events through the shared rules: the others' waits are held while one runs, and every wait is
 * re-rolled when it ends. The facts check each event's own effect.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

/// <summary>
/// The School's fourteen events, run in the scene the start builds: the turn-taking every event
/// does, and each event's effect when it begins and when it ends.
/// </summary>
public class EventTests : SceneTest
{
	/// <summary>
	/// GetField with only a name finds public fields alone, so every field used here must be
	/// public; a misspelt name returns null and the call throws NullReferenceException.
	/// </summary>
	static object Get(object script, string field) => script.GetType().GetField(field).GetValue(script);
	static void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);
	/// <summary>
	/// Throws InvalidCastException if the named field is not a GameObject.
	/// </summary>
	static GameObject Object(object script, string field) => (GameObject)Get(script, field);

	/// <summary>
	/// Advances one host frame after construction, so callers see the school as it stands after its
	/// first frame.
	/// </summary>
	static SchoolEvents School()
	{
		var school = new SchoolEvents();
		Host.Frame();
		return school;
	}

	// Brings the event's bell on now; it begins 3 seconds later and lasts the given time.
	static void Begin(MonoBehaviour schoolEvent, float activeTime)
	{
		// A 0.01 s wait runs out on the first frame; 3.1 s leaves 0.1 s past the three-second
		// lead-in for started to be set before the assert.
		Set(schoolEvent, "waitTime", 0.01f);
		Set(schoolEvent, "ActiveTime", activeTime);
		Run(3.1f);
		Assert.True((bool)Get(schoolEvent, "started"));
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	[InlineData(6)]
	[InlineData(7)]
	[InlineData(8)]
	[InlineData(9)]
	[InlineData(10)]
	[InlineData(11)]
	[InlineData(12)]
	[InlineData(13)]
	public void EachEventRingsBeginsShowsItsBoxHoldsTheOthersAndRerollsThemAtItsEnd(int index)
	{
		SchoolEvents school = School();
		MonoBehaviour schoolEvent = school.Events[index];
		MonoBehaviour[] others = school.Events.Where(e => e != schoolEvent).ToArray();
		// The log text comes from the type name without "Event"; for example, FloodEvent gives
		// "Flood event begins.".
		string name = schoolEvent.GetType().Name.Replace("Event", "");
		// A 1000 s wait keeps every other event from ringing during the test.
		foreach (MonoBehaviour other in others)
			Set(other, "waitTime", 1000f);
		Begin(schoolEvent, 8f);
		Assert.Equal(new[] { name + " event begins." }, Log);
		// The bell must be the first clip the event's own AudioSource played.
		Assert.Same(Get(schoolEvent, "EventBell"), schoolEvent.GetComponent<AudioSource>().playedClips[0]);
		Assert.True(Object(schoolEvent, "EventBox").activeSelf);
		// A snapshot taken while this event runs: each held wait stays above 999 and is unchanged
		// 5 s later, so the others' countdowns are frozen.
		float[] held = others.Select(o => (float)Get(o, "waitTime")).ToArray();
		Assert.All(held, wait => Assert.True(wait > 999f));
		// About 5.1 s into an 8 s active time, the box is already hidden while the event still
		// runs.
		Run(5f);
		Assert.False(Object(schoolEvent, "EventBox").activeSelf);
		Assert.Equal(held, others.Select(o => (float)Get(o, "waitTime")));

		// About 8.2 s in, past ActiveTime, the end is logged and every event, this one included,
		// has a fresh wait between 79 and 140 s.
		Run(3.1f);
		Assert.Equal(new[] { name + " event begins.", name + " event ends." }, Log);
		Assert.All(school.Events, e => Assert.InRange((float)Get(e, "waitTime"), 79f, 140f));
		Assert.False((bool)Get(schoolEvent, "started"));
	}

	[Fact]
	public void BonusTimeShowsTheQuartersWithMusicAndTakesThemAway()
	{
		BonusTimeEvent bonus = School().BonusTime;
		// Range(1, 31) yields 1 through 31, gathering the fields BonusQuarter1 to BonusQuarter31.
		GameObject[] quarters = Enumerable.Range(1, 31).Select(i => Object(bonus, "BonusQuarter" + i)).ToArray();
		Begin(bonus, 10f);
		Assert.All(quarters, q => Assert.True(q.activeSelf));
		// The clip only has to be one of the EventMusic entries, so any of them passes.
		Assert.Contains(bonus.audioDevice.clip, bonus.EventMusic);
		Assert.True(bonus.audioDevice.isPlaying && bonus.audioDevice.loop);
		Run(10f);
		Assert.All(quarters, q => Assert.False(q.activeSelf));
		Assert.False(bonus.audioDevice.isPlaying);
	}

	[Fact]
	public void CallingMariiBringsMariiToAHallwaySpotUntilTheEnd()
	{
		SchoolEvents school = School();
		Begin(school.CallingMarii, 10f);
		Assert.True(school.Marii.gameObject.activeSelf);
		// Marii must stand exactly on one of the school's spot positions.
		Assert.Contains(school.Marii.transform.position, school.Spots.Select(s => s.position));
		Run(10f);
		Assert.False(school.Marii.gameObject.activeSelf);
	}

	[Fact]
	public void FloodRisesWithItsIntroThenLoopMusicAndDrainsAwayAfterTheDelay()
	{
		FloodEvent flood = School().Flood;
		var water = Add<FloodTextureScript>();
		(water.FloodTexture, water.floodEvent) = (Add<MeshRenderer>(), flood);
		Begin(flood, 10f);
		Assert.True(flood.Flood.activeSelf);
		Assert.Equal(new[] { "FloodRise" }, flood.Flooded.triggers);
		Assert.Same(flood.FloodIntro, flood.audioDevice.clip);
		// Within 2.1 s of the start, the intro has given way to the looping clip.
		Run(2.1f);
		Assert.Same(flood.FloodLoop, flood.audioDevice.clip);
		Assert.True(flood.audioDevice.loop);
		// The offset follows absolute Time.time at 0.05 per second, within 0.01.
		Assert.Equal(Time.time * 0.05f, water.FloodTexture.material.GetTextureOffset("_MainTex").y, 0.01f);

		// About 10.2 s in, past the 10 s active time, the drain trigger and the outro have
		// started, and the flood object lingers between 4.6 and 5.0 s more.
		Run(8f);
		Assert.Equal(new[] { "FloodRise", "FloodDrain" }, flood.Flooded.triggers);
		Assert.Same(flood.FloodOutro, flood.audioDevice.clip);
		Run(4.6f);
		Assert.True(flood.Flood.activeSelf);
		Run(0.4f);
		Assert.False(flood.Flood.activeSelf);
	}

	[Fact]
	public void FogFadesInAndOutWithMusicButNotOnceTheTestHasBlinded()
	{
		SchoolEvents school = School();
		FogEvent fog = school.Fog;
		Begin(fog, 10f);
		// Just after the start, the density is still near zero, and it reaches 0.05 within 2.1 s.
		Assert.True(RenderSettings.fog);
		Assert.True(RenderSettings.fogDensity < 0.01f);
		Assert.True(fog.audMan.isPlaying && fog.audMan.clip == fog.music);
		Run(2.1f);
		Assert.Equal(0.05f, RenderSettings.fogDensity);
		Run(8f);
		// The music stops at the end, and the fog is off with zero density within 2.1 s.
		Assert.False(fog.audMan.isPlaying);
		Run(2.1f);
		Assert.False(RenderSettings.fog);
		Assert.Equal(0f, RenderSettings.fogDensity);

		// With TheTest.Blinded set, a second run still plays the music but leaves the fog off.
		school.TheTest.Blinded = true;
		Begin(fog, 10f);
		Run(2.1f);
		Assert.False(RenderSettings.fog);
		Assert.True(fog.audMan.isPlaying);
	}

	[Fact]
	public void HideAndSeekHidesFancyGraphicsFarAwayWhoGivesAnItemOnlyWithAFreeSlot()
	{
		SchoolEvents school = School();
		HideAndSeekEvent hide = school.HideAndSeek;
		FancyGraphicsScript fancy = school.FancyGraphics;
		var sounds = fancy.GetComponent<AudioSource>().playedClips;
		// Puts the player on Fancy Graphics and lets 0.1 s pass so the touch is seen.
		void Touch()
		{
			school.Player.position = fancy.transform.position;
			Run(0.1f);
		}
		Begin(hide, 5f);
		Assert.True(fancy.active);
		// On start, he is placed at least 20 units from the player, at height 2.5.
		Assert.True((fancy.transform.position - school.Player.position).magnitude >= 20f);
		Assert.Equal(2.5f, fancy.transform.position.y);
		Assert.Contains(hide.aud_Active, hide.audioDevice.playedClips);
		Assert.True(hide.audioDevice.isPlaying && hide.audioDevice.clip == hide.FancyTheme);
		Run(5f);
		Assert.False(fancy.active);
		// A round that ends unfound closes with aud_TooBad.
		Assert.Equal(hide.aud_TooBad, hide.audioDevice.playedClips.Last());

		// With all five slots full, a find plays only the no-reward clip, leaves the slots
		// unchanged and sends him inactive.
		school.Gc.item = new[] { 1, 2, 3, 4, 5 };
		Begin(hide, 5f);
		Touch();
		Assert.Equal(new[] { fancy.aud_FoundNoReward }, sounds);
		Assert.Equal(new[] { 1, 2, 3, 4, 5 }, school.Gc.item);
		Assert.False(fancy.active);

		// The previous round is run out first; emptying index 2 then lets the next find fill it
		// with an item id from 1 to 29.
		Run(5f);
		school.Gc.item[2] = 0;
		Begin(hide, 5f);
		Touch();
		Assert.Equal(fancy.aud_Found, sounds.Last());
		Assert.InRange(school.Gc.item[2], 1, 29);
		// aud_TooBad played only in the first, unfound round; the rounds ended by a find never
		// play it.
		Assert.Single(hide.audioDevice.playedClips, c => c == hide.aud_TooBad);
	}

	[Fact]
	public void LaserDoorEventRaisesBarriersByChanceAndForcesTheGreenLaserOff()
	{
		LaserDoorEvent lasers = School().LaserDoor;
		// Each of the ten doors rolls its own chance, and its barrier is up exactly when that roll
		// is at most 3.
		LaserDoorAvtivatedByEvent[] doors = Enumerable.Range(0, 10).Select(i => Add<LaserDoorAvtivatedByEvent>()).ToArray();
		foreach (LaserDoorAvtivatedByEvent door in doors)
			(door.LaserDoorEvent, door.LaserBarrier) = (lasers, Plain(false));
		var green = Add<AudioSource>().gameObject.AddComponent<GreenLaserDoorScript>();
		(green.LaserDoorEvent, green.LaserBarrier) = (lasers, Plain());
		Run(0.1f);
		// Before the event, the green laser's barrier is up; while the event runs and after it
		// ends, the barrier is off.
		Assert.True(green.LaserBarrier.activeSelf);
		Begin(lasers, 5f);
		Assert.All(doors, d => Assert.Equal(d.LaserDoorActivateChance <= 3f, d.LaserBarrier.activeSelf));
		// Needs at least one of the ten rolls to land at or under 3.
		Assert.Contains(doors, d => d.LaserBarrier.activeSelf);
		Assert.False(green.LaserBarrier.activeSelf);
		Assert.Contains(lasers.LaserOn, lasers.audioDevice.playedClips);
		Run(5f);
		Assert.DoesNotContain(doors, d => d.LaserBarrier.activeSelf);
		Assert.False(green.LaserBarrier.activeSelf);
	}

	[Fact]
	public void LockdownCountsDownTenSecondsThenTheDoorsCloseAndOpenUntilTheEnd()
	{
		LockdownEvent lockdown = School().Lockdown;
		CountdownScript countdown = lockdown.countdown;
		var door = Add<AudioSource>().gameObject.AddComponent<LockdownDoorScript>();
		(door.door, door.countdown, door.aud_Closing, door.aud_Closed) = (Add<Animator>(), countdown, Clip(1f), Clip(1f));
		Run(0.1f);
		(door.DoorCloseTimer, door.DoorOpenTimer) = (1f, 2f);
		Begin(lockdown, 30f);
		// About 5.5 s after the start, the countdown has played its first five clips; by 12.5 s it
		// has played the whole list and FinishedCounting is set.
		Run(5.5f);
		Assert.Equal(countdown.aud_Count.Take(5), countdown.GetComponent<AudioSource>().playedClips);
		Run(7f);
		Assert.Equal(countdown.aud_Count, countdown.GetComponent<AudioSource>().playedClips);
		Assert.True(countdown.FinishedCounting);
		// No door animation yet; about 13.5 s later, with the 1 s close and 2 s open timers, the
		// door has gone down once and up once.
		Assert.Empty(door.door.triggers);
		Run(13.5f);
		Assert.Equal(new[] { "down", "up" }, door.door.triggers);
		// After the 30 s active time, the countdown is back to unfinished with waitTimer at 10.
		Run(5f);
		Assert.False(countdown.FinishedCounting);
		Assert.Equal(10f, countdown.waitTimer);
	}

	[Fact]
	public void PrincipalTakesTheDayOffHiddenAndMovedAndComesBackAtTheEnd()
	{
		SchoolEvents school = School();
		Begin(school.MelanieDayOff, 5f);
		Assert.False(school.Principal.gameObject.activeSelf);
		// During the day off, the principal is hidden at the fixed point (190, 0, 255).
		Assert.Equal(new Vector3(190f, 0f, 255f), school.Principal.transform.position);
		Run(5f);
		Assert.True(school.Principal.gameObject.activeSelf);
	}

	[Fact]
	public void BrokenDoorsLockTheChosenSwingingDoorsForTheEvent()
	{
		MovingDoorBroke broke = School().MovingDoorBroke;
		// Each door carries a SwingingDoorScript, whose Barrier shows whether the event locked it.
		MovingDoorBrokeByEvent[] doors = Enumerable.Range(0, 10).Select(i => Add<SwingingDoorScript>().gameObject.AddComponent<MovingDoorBrokeByEvent>()).ToArray();
		foreach (MovingDoorBrokeByEvent door in doors)
			(door.MovingDoorBrokeEvent, door.GetComponent<SwingingDoorScript>().Barrier) = (broke, Plain(false));
		GameObject Barrier(MovingDoorBrokeByEvent door) => door.GetComponent<SwingingDoorScript>().Barrier;
		Begin(broke, 8f);
		// A door's barrier is up exactly when its BrokeOrNot roll is at most 2, and at least one
		// of the ten must be.
		Assert.All(doors, d => Assert.Equal(d.BrokeOrNot <= 2f, Barrier(d).activeSelf));
		Assert.Contains(doors, d => Barrier(d).activeSelf);
		Run(8.2f);
		// After the end, no barrier stays up and no door stays Chosen.
		Assert.DoesNotContain(doors, d => Barrier(d).activeSelf || d.Chosen);
	}

	[Fact]
	public void OutOfOrderSignsShowOnlyWhileTheEventRuns()
	{
		OutOfOrderEvent outOfOrder = School().OutOfOrder;
		var sign = Add<OutOfOrderSign>();
		(sign.Sign, sign.OutOfOrderEvent) = (Plain(false), outOfOrder);
		// The timers are set directly instead of through Begin, so the sign can be checked during
		// the lead-in: hidden at 2 s, shown by 3.2 s, hidden again after the 5 s active time.
		Set(outOfOrder, "waitTime", 0.01f);
		Set(outOfOrder, "ActiveTime", 5f);
		Run(2f);
		Assert.False(sign.Sign.activeSelf);
		Run(1.2f);
		Assert.True(sign.Sign.activeSelf);
		Run(5f);
		Assert.False(sign.Sign.activeSelf);
	}

	[Fact]
	public void PartySendsTheCharactersToTheirSpotsAndSweepHomeOrWanderingAfter()
	{
		SchoolEvents school = School();
		PartyEvent party = school.Party;
		// Each guest's stand place lies 5 units further along x, so every destination is distinct.
		float x = 0f;
		T Guest<T>(string spot) where T : MonoBehaviour
		{
			var guest = Plain().AddComponent<NavMeshAgent>().gameObject.AddComponent<T>();
			Set(guest, spot, Point(x += 5f, 0f, 20f));
			return guest;
		}
		(party.Baldi, party.Playtime, party.Crafters, party.Wilson) =
			(Guest<BaldiScript>("BaldiPartyStandPlace"), Guest<PlaytimeScript>("PlaytimePartyStandPlace"), Guest<CraftersScript>("CraftersPartyStandPlace"), Guest<WilsonScript>("WilsonPartyStandPlace"));
		party.Baldi.player = school.Player;
		MonoBehaviour[] guests = { party.Baldi, party.Playtime, party.Crafters, party.Wilson, school.Principal, school.Sweep };
		Vector3 Going(Component c) => c.GetComponent<NavMeshAgent>().destination;
		school.Sweep.active = true;
		Run(0.1f);
		Begin(party, 5f);
		Assert.True(party.EventStuff.activeSelf && party.Present.activeSelf);
		// The stand-place field name comes from the type name without "Script"; for example,
		// CraftersScript gives CraftersPartyStandPlace. Each guest's NavMeshAgent destination must
		// equal that field's position.
		Assert.All(guests, g => Assert.Equal(((Transform)Get(g, g.GetType().Name.Replace("Script", "") + "PartyStandPlace")).position, Going(g)));
		Run(5f);
		Assert.False(party.EventStuff.activeSelf || party.Present.activeSelf);
		// Sweep, active when the party ends, heads for one of the spots; inactive, it heads home.
		Assert.Contains(Going(school.Sweep), school.Spots.Select(s => s.position));

		school.Sweep.active = false;
		Begin(party, 5f);
		Run(5f);
		Assert.Equal(school.Sweep.home.position, Going(school.Sweep));
	}

	[Fact]
	public void PowerOutageLightsTheFlashlightsBlacksOutAndTheBreakerEndsItFromWithinFifteen()
	{
		SchoolEvents school = School();
		PowerOutageEvent outage = school.PowerOutage;
		// Collects every public field whose name ends in Flashlight; 18 of them must light up.
		GameObject[] lights = typeof(PowerOutageEvent).GetFields().Where(f => f.Name.EndsWith("Flashlight")).Select(f => Object(outage, f.Name)).ToArray();
		var texts = new[] { school.Gc.notebookCount, school.Gc.itemText, outage.jumpCountText.jumpCount };
		// A camera is set up before the breaker is clicked.
		Camera();
		var breaker = Box("Circuit Breaker", 0f, 0f, 5f).gameObject.AddComponent<CircuitBreakerScript>();
		breaker.gameObject.AddComponent<AudioSource>();
		(breaker.PowerOutageEvent, breaker.player, breaker.aud_Shock) = (outage, school.Player, Clip(1f));
		Begin(outage, 60f);
		Assert.Equal(18, lights.Count(l => l.activeSelf));
		Assert.All(texts, t => Assert.Equal(Color.white, t.color));
		Assert.Equal(Color.black, RenderSettings.ambientLight);

		// A click from 20 units away leaves the outage running with over 50 s left; a click from 5
		// units away ends it within 0.3 s.
		school.Player.position = new Vector3(0f, 0f, -20f);
		Input.ClickMouse();
		Run(0.1f);
		Assert.True(outage.started && outage.ActiveTime > 50f);
		school.Player.position = new Vector3(0f, 0f, -5f);
		Input.ClickMouse();
		Run(0.3f);
		Assert.False(outage.started);
		// Ending the outage puts out every flashlight, turns the texts black and sets the ambient
		// light back to white.
		Assert.DoesNotContain(lights, l => l.activeSelf);
		Assert.All(texts, t => Assert.Equal(Color.black, t.color));
		Assert.Equal(Color.white, RenderSettings.ambientLight);
	}

	[Fact]
	public void VendingMachinesSwapToTheirChosenVariantAndBackAtTheEnd()
	{
		VendingMachineChangeEvent vending = School().VendingMachineChange;
		Begin(vending, 5f);
		// In each of the 15 slots, the normal machine hides and only the variant whose number
		// equals the slot's rolled VendingMachineChooseSet value shows.
		for (int slot = 1; slot <= 15; slot++)
		{
			var chosen = (float)Get(vending, "VendingMachineChooseSet" + slot);
			Assert.False(Object(vending, "NormVen" + slot).activeSelf);
			for (int variant = 1; variant <= 5; variant++)
				Assert.Equal(variant == chosen, Object(vending, $"VendingMac{variant}Set{slot}").activeSelf);
		}
		Run(5f);
		// After the end, every normal machine is back and every variant is hidden.
		for (int slot = 1; slot <= 15; slot++)
		{
			Assert.True(Object(vending, "NormVen" + slot).activeSelf);
			for (int variant = 1; variant <= 5; variant++)
				Assert.False(Object(vending, $"VendingMac{variant}Set{slot}").activeSelf);
		}
	}
}
