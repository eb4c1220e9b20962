// Stand-in for the Unity engine: holds only what the scripts and a host need.
// The part Unity itself plays: the scene's objects, the frame loop that calls the scripts'
// messages by name, coroutines, Instantiate and Destroy. A host builds a scene and calls Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.AI;

namespace UnityEngine
{
	public static class Host
	{
		sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(Object target, float time)> destroying = new List<(Object, float)>();
		static readonly List<Routine> routines = new List<Routine>();
		static double fixedTime;
		static int frame;

		// Every scene the scripts asked for, in order.
		public static readonly List<string> scenesLoaded = new List<string>();

		// Where Debug.Log lines and scene requests are written.
		public static Action<string> log = Console.WriteLine;

		// An empty scene at time 0, with default settings and no saved preferences.
		public static void Reset()
		{
			objects.Clear();
			destroying.Clear();
			routines.Clear();
			scenesLoaded.Clear();
			fixedTime = 0;
			frame = 0;
			Time.Reset();
			Input.Reset();
			Physics.Reset();
			RenderSettings.Reset();
			PlayerPrefs.DeleteAll();
			AudioListener.pause = false;
			Cursor.lockState = CursorLockMode.None;
			Cursor.visible = true;
		}

		// Takes an object out of the scene, as a prefab asset that Instantiate copies.
		public static GameObject Prefab(GameObject original)
		{
			original.inScene = false;
			objects.Remove(original);
			return original;
		}

		public static void Run(float seconds, float dt = 0.02f)
		{
			for (int i = (int)Math.Round(seconds / dt); i > 0; i--)
				Frame(dt);
		}

		// One frame: Start where due, fixed steps of scaled time (FixedUpdate, motion, triggers),
		// Update, coroutines, LateUpdate, audio, then the destroys that are due.
		public static void Frame(float dt = 0.02f)
		{
			frame++;
			Time.BeginFrame(dt);
			StartPending();
			for (fixedTime += Time.deltaTime; fixedTime >= Time.fixedDeltaTime - 1e-6; fixedTime -= Time.fixedDeltaTime)
				FixedStep();
			StartPending();
			Send("Update");
			RunRoutines();
			StartPending();
			Send("LateUpdate");
			foreach (AudioSource source in Components<AudioSource>())
				source.Advance(Time.unscaledDeltaTime);
			DestroyDue();
			Input.EndFrame();
		}

		static void FixedStep()
		{
			Time.inFixedStep = true;
			try
			{
				StartPending();
				Send("FixedUpdate");
				foreach (NavMeshAgent agent in Components<NavMeshAgent>().Where(a => a.enabled))
					agent.Move(Time.fixedDeltaTime);
				Physics.Step(Time.fixedDeltaTime);
			}
			finally
			{
				Time.inFixedStep = false;
			}
		}

		internal static List<T> Components<T>() =>
			objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();

		static void StartPending()
		{
			bool any = true;
			while (any)
			{
				any = false;
				foreach (MonoBehaviour b in Components<MonoBehaviour>())
					if (!b.started && b.isActiveAndEnabled)
					{
						b.started = any = true;
						Message<Action>(b, "Start")?.Invoke();
					}
			}
		}

		static void Send(string message)
		{
			foreach (MonoBehaviour b in Components<MonoBehaviour>())
				if (b.started && b.isActiveAndEnabled)
					Message<Action>(b, message)?.Invoke();
		}

		internal static void SendTrigger(Collider to, Collider other, string message)
		{
			if (!to.gameObject.activeInHierarchy)
				return;
			foreach (MonoBehaviour b in to.gameObject.components.OfType<MonoBehaviour>().ToList())
				if (b.started)
					Message<Action<Collider>>(b, message)?.Invoke(other);
		}

		// Messages are found by name, private ones included, as Unity does.
		static T Message<T>(MonoBehaviour b, string name) where T : Delegate
		{
			b.messages ??= new Dictionary<string, Delegate>();
			if (!b.messages.TryGetValue(name, out Delegate call))
			{
				Type[] parameters = typeof(T) == typeof(Action) ? Type.EmptyTypes : new[] { typeof(Collider) };
				MethodInfo method = null;
				for (Type t = b.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, parameters, null);
				b.messages[name] = call = method?.ReturnType == typeof(void) ? method.CreateDelegate(typeof(T), b) : null;
			}
			return (T)call;
		}

		// The body runs at once up to its first yield, then resumes once a frame after Update,
		// until it ends or its object is destroyed or deactivated.
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				log?.Invoke("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			if (body.MoveNext())
				routines.Add(new Routine { owner = owner, body = body, frame = frame });
			return new Coroutine();
		}

		static void RunRoutines()
		{
			foreach (Routine r in routines.ToList())
			{
				if (!r.owner.gameObject.activeInHierarchy)
					routines.Remove(r);
				else if (r.frame != frame)
				{
					r.frame = frame;
					if (!r.body.MoveNext())
						routines.Remove(r);
				}
			}
		}

		internal static void Destroy(Object target, float delay)
		{
			if (target)
				destroying.Add((target, Time.time + delay));
		}

		static void DestroyDue()
		{
			foreach ((Object target, float time) due in destroying.Where(d => d.time <= Time.time).ToList())
			{
				destroying.Remove(due);
				due.target.destroyed = true;
				if (due.target is GameObject go)
				{
					objects.Remove(go);
					go.components.ForEach(c => c.destroyed = true);
				}
				else if (due.target is Component c)
					c.gameObject.components.Remove(c);
			}
		}

		// A copy of the object and its components, named "X(Clone)". Components copy their
		// serialized fields, and references to the original's own object or components point at
		// the copy's.
		internal static Object Clone(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
			copy.SetActive(source.activeSelf);
			var map = new Dictionary<Object, Object> { [source] = copy, [source.transform] = copy.transform };
			foreach (Component c in source.components.Where(c => c != source.transform))
				map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType()));
			foreach (KeyValuePair<Object, Object> pair in map.Where(p => p.Key is Component).ToList())
				CopyFields((Component)pair.Key, (Component)pair.Value, map);
			return original is GameObject ? copy : map[original];
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			bool script = from is MonoBehaviour;
			for (Type t = from.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && (!script || f.IsPublic || f.IsDefined(typeof(SerializeField))))
						f.SetValue(to, Remap(f.GetValue(from), map));
			if (from is Behaviour b)
				((Behaviour)to).enabled = b.enabled;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue(o, out Object mapped))
				return mapped;
			if (value is Array array)
			{
				var copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			return value;
		}

		internal static void SceneRequested(string sceneName)
		{
			if (scenesLoaded.LastOrDefault() == sceneName)
				return;
			scenesLoaded.Add(sceneName);
			log?.Invoke("Loading scene: " + sceneName);
		}
	}
}
