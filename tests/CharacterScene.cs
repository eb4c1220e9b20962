/*
 * Builds the scene each character test starts from and wires characters into it. The constructor
 * makes the player, the controller and the idle event scripts and lists them in Present. Character
 * builds a character's object with an agent, an audio source and a sprite renderer, then passes
 * the script to Wire, which fills each empty public reference through Default. Default reads Cirno
 * and Present at that moment, so a test that replaces Cirno or adds to Present must do it before
 * calling Character.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// A School scene for the characters: a tall player, the game controller, The Test, the flood
/// and party events and Cirno (all idle unless a test starts them), and a location selector.
/// Characters get their references wired by type and name, as the School scene wires them; a
/// character that is not part of the test sits on an inactive object.
/// </summary>
public abstract class CharacterScene : SceneTest
{
	protected readonly PlayerScript Player;
	protected readonly GameControllerScript Gc;
	protected readonly TheTestScript TheTest;
	protected readonly FloodEvent Flood;
	protected readonly PartyEvent Party;
	protected readonly AILocationSelectorScript Selector;
	protected CirnoScript Cirno;
	protected readonly List<object> Present = new List<object>();

	protected CharacterScene()
	{
		BoxCollider body = Box("Player", 0f, 0f, 0f, tag: "Player");
		body.size = new Vector3(1f, 10f, 1f);
		Player = body.gameObject.AddComponent<PlayerScript>();
		Gc = Add<AudioSource>("GameController").gameObject.AddComponent<GameControllerScript>();
		Gc.cursorController = Add<CursorControllerScript>();
		TheTest = Off<TheTestScript>();
		Flood = Off<FloodEvent>();
		Party = Off<PartyEvent>();
		Cirno = Off<CirnoScript>();
		Selector = Add<AILocationSelectorScript>();
		// Until a test calls Spots, every selector list holds the one point (100, 0, 100).
		Spots(Point(100f, 0f, 100f));
		Present.AddRange(new object[] { Player, Gc, TheTest, Flood, Party, Selector });
	}

	protected void Spots(params Transform[] spots) =>
		Selector.newLocation = Selector.hallwayLocation = Selector.fancyGraphicsLocation = Selector.rulerLocation = spots;

	protected T Character<T>(string name, float x, float z) where T : MonoBehaviour => (T)Character(typeof(T), name, x, z);

	protected MonoBehaviour Character(Type type, string name, float x, float z)
	{
		GameObject go = Box(name, x, 0f, z).gameObject;
		go.AddComponent<NavMeshAgent>();
		go.AddComponent<AudioSource>();
		go.AddComponent<SpriteRenderer>();
		var script = (MonoBehaviour)go.AddComponent(type);
		Wire(script);
		return script;
	}

	protected void Wire(MonoBehaviour script)
	{
		foreach (FieldInfo field in script.GetType().GetFields())
		{
			object value = field.GetValue(script);
			// A non-empty array of nulls gets every slot filled: clips for AudioClip[], and new
			// sprites for any other array type, which must then accept Sprite.
			if (value is Array array && array.Length > 0 && array.GetValue(0) == null)
				for (int i = 0; i < array.Length; i++)
					array.SetValue(field.FieldType == typeof(AudioClip[]) ? Clip(1f) : new Sprite(), i);
			if (value == null && !field.FieldType.IsValueType && field.FieldType != typeof(string))
				field.SetValue(script, Default(script, field));
		}
	}

	object Default(MonoBehaviour script, FieldInfo field)
	{
		Type type = field.FieldType;
		if (type == typeof(Transform))
			return field.Name == "player" ? Player.transform : field.Name == "Cirno" ? Cirno.transform : field.Name == "wanderTarget" ? Selector.transform : Point(0f, 0f, 300f);
		if (type == typeof(GameObject))
			return Plain(false, field.Name);
		if (type == typeof(AudioClip))
			return Clip(1f);
		if (type == typeof(Sprite))
			return new Sprite();
		if (type == typeof(Material))
			return new Material();
		if (type == typeof(SpriteRenderer) || type == typeof(Renderer))
			return script.GetComponent<SpriteRenderer>();
		if (type == typeof(AudioSource) || type == typeof(Animator) || type == typeof(Image))
			return Plain().AddComponent(type);
		if (type == typeof(CirnoScript))
			return Cirno;
		// The first match wins, so the order in Present decides which of two objects of a type is
		// wired; with no match, a new component goes on an inactive object named after the type.
		return Present.FirstOrDefault(type.IsInstanceOfType) ?? Plain(false, type.Name).AddComponent(type);
	}
}
