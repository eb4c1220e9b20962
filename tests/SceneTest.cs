using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps one scene in static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds its scene in code, as Unity's scene would, on an empty stand-in scene with a
/// fixed random seed, and runs it through the stand-in's frame loop.
/// </summary>
public abstract class SceneTest
{
	protected readonly List<string> Log = new List<string>();

	protected SceneTest()
	{
		Host.Reset();
		Host.log = Log.Add;
		Random.InitState(7);
	}

	protected static T Add<T>(string name = null, float x = 0f, float y = 0f, float z = 0f) where T : Component
	{
		var go = new GameObject(name ?? typeof(T).Name);
		go.transform.position = new Vector3(x, y, z);
		return go.AddComponent<T>();
	}

	// A script on an inactive object, as for a character not rolled present.
	protected static T Off<T>() where T : Component
	{
		T script = Add<T>();
		script.gameObject.SetActive(false);
		return script;
	}

	protected static GameObject Plain(bool active = true, string name = "object")
	{
		var go = new GameObject(name);
		go.SetActive(active);
		return go;
	}

	protected static Transform Point(float x, float y, float z)
	{
		Transform point = Plain(true, "point").transform;
		point.position = new Vector3(x, y, z);
		return point;
	}

	// A script on a UI button with the given name.
	protected static T Button<T>(string name) where T : Component => Add<Button>(name).gameObject.AddComponent<T>();

	protected static AudioClip Clip(float seconds) => AudioClip.Create("clip", (int)(seconds * 1000f), 1, 1000, false);

	protected static AudioClip[] Clips(int count, float seconds = 1f)
	{
		var clips = new AudioClip[count];
		for (int i = 0; i < count; i++)
			clips[i] = Clip(seconds);
		return clips;
	}

	protected static void Run(float seconds) => Host.Run(seconds);

	protected static void Click(Component button) => button.GetComponent<Button>().onClick.Invoke();

	// The main camera at the player's eye, looking along +z; a click goes out along its view.
	protected static Camera Camera(float x = 0f, float y = 0f, float z = 0f)
	{
		Camera camera = Add<Camera>("Main Camera", x, y, z);
		camera.tag = "MainCamera";
		return camera;
	}

	protected static BoxCollider Box(string name, float x, float y, float z, bool trigger = false, string tag = "Untagged")
	{
		BoxCollider box = Add<BoxCollider>(name, x, y, z);
		box.isTrigger = trigger;
		box.tag = tag;
		return box;
	}
}
