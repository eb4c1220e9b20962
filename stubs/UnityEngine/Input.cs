// Stand-in for the Unity engine: holds only what the scripts and a host need.
// Time, input, cursor, screen, logging and saved preferences; the host sets the input for a frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		static float frameDelta;
		internal static bool inFixedStep;

		public static float timeScale { get; set; } = 1f;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		/// <summary>
		/// Only BeginFrame advances this, so inside a fixed step it still gives the frame's time,
		/// where Unity gives the fixed-step time there.
		/// </summary>
		public static float time { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float deltaTime => inFixedStep ? fixedDeltaTime : frameDelta;

		internal static void BeginFrame(float dt)
		{
			unscaledDeltaTime = dt;
			frameDelta = dt * timeScale;
			time += frameDelta;
		}

		internal static void Reset()
		{
			timeScale = 1f;
			fixedDeltaTime = 0.02f;
			time = frameDelta = unscaledDeltaTime = 0f;
			inFixedStep = false;
		}
	}

	public enum KeyCode { None = 0, Escape = 27, Space = 32 }

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		static readonly HashSet<int> mouseDown = new HashSet<int>();

		public static Vector3 mousePosition { get; set; }
		public static bool anyKeyDown => down.Count > 0 || mouseDown.Count > 0;
		public static bool GetKey(KeyCode key) => held.Contains(key) || down.Contains(key);
		public static bool GetMouseButtonDown(int button) => mouseDown.Contains(button);

		// Host: a press or a click lasts the next frame; a held key lasts until released.
		public static void PressKey(KeyCode key) => down.Add(key);
		public static void HoldKey(KeyCode key, bool isHeld) { if (isHeld) held.Add(key); else held.Remove(key); }
		public static void ClickMouse(int button = 0) => mouseDown.Add(button);

		internal static void EndFrame()
		{
			down.Clear();
			mouseDown.Clear();
		}

		internal static void Reset()
		{
			EndFrame();
			held.Clear();
			mousePosition = Vector3.zero;
		}
	}

	public enum CursorLockMode { None, Locked }

	public static class Cursor
	{
		public static CursorLockMode lockState { get; set; }
		public static bool visible { get; set; } = true;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1920 by 1080 in this stub, while Unity reports the current screen or window
		/// size.
		/// </summary>
		public static int width => 1920;
		public static int height => 1080;
	}

	public static class Debug
	{
		public static void Log(object message) => Host.log?.Invoke(message?.ToString());
	}

	// Held in memory; Host.Reset clears it.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static float GetFloat(string key) => prefs.TryGetValue(key, out object v) && v is float f ? f : 0f;
		public static int GetInt(string key) => prefs.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static string GetString(string key) => prefs.TryGetValue(key, out object v) && v is string s ? s : "";
		public static void SetFloat(string key, float value) => prefs[key] = value;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static void DeleteAll() => prefs.Clear();
	}
}
