// Stand-in for the Unity engine: holds only what the scripts and a host need.
// Rendering is not rebuilt: renderers, materials and settings only hold values (a renderer's
// material is its own copy, as in Unity), and the host sets what the camera sees through
// Renderer.isVisible. The Animator records what it was told.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Sprite : Object { }

	public class Material : Object
	{
		[NonSerialized] readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
		public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out Vector2 v) ? v : new Vector2(0f, 0f);

		internal Material Copy()
		{
			var copy = new Material { name = name + " (Instance)" };
			foreach (KeyValuePair<string, Vector2> offset in offsets)
				copy.offsets[offset.Key] = offset.Value;
			return copy;
		}
	}

	public class Renderer : Component
	{
		// Host: set to what the camera sees.
		public bool isVisible { get; set; }
		[NonSerialized] Material own;
		public Material sharedMaterial { get; set; }

		// As in Unity, reading material gives the renderer its own copy of the shared material,
		// made anew whenever the shared material is not that copy.
		public Material material
		{
			get => sharedMaterial is not null && sharedMaterial == own ? own : sharedMaterial = own = sharedMaterial?.Copy() ?? new Material { name = "Default-Material" };
			set => sharedMaterial = value;
		}
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
	}

	public static class RenderSettings
	{
		public static bool fog { get; set; }
		public static float fogDensity { get; set; }
		public static Color fogColor { get; set; }
		public static Material skybox { get; set; }
		public static Color ambientLight { get; set; }

		internal static void Reset()
		{
			fog = false;
			fogDensity = 0f;
			fogColor = Color.white;
			skybox = null;
			ambientLight = Color.white;
		}
	}

	public class Animator : Behaviour
	{
		[NonSerialized] readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		// Host: every trigger set, in order.
		[NonSerialized] public readonly List<string> triggers = new List<string>();

		public void SetTrigger(string name) => triggers.Add(name);
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
	}

	public class Camera : Behaviour
	{
		// The active camera tagged MainCamera.
		public static Camera main => Host.Components<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera");

		// The cursor is locked in the centre in play, so every ray goes out along the view.
		public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, transform.forward);
	}
}
