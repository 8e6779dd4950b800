// Stand-in for the engine's player loop, scene loading and asset registry. The host (the start,
// a test) builds scenes, registers prefabs, runs frames and delivers trigger contacts here, since
// there is no physics simulation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Keeps objects, prefabs, scene builders, coroutines, pending Invoke calls and pending
	/// removals in static lists. Wake, Awake and Sleep send Awake, OnEnable and OnDisable, and the
	/// suspended counter holds them back while a scene or a copy is being built. Call finds a
	/// method by its name and argument count and starts any IEnumerator it returns as a coroutine.
	/// </summary>
	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>>();
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static int suspended;
		static int? pendingScene;
		static bool inFrame;

		/// <summary>Exceptions that scripts threw; the engine logs them and goes on, as the real one does.</summary>
		public static readonly List<Exception> errors = new List<Exception>();
		public static int activeScene { get; private set; }

		/// <summary>Forgets every object, scene, prefab, timer and setting kept by the engine.</summary>
		public static void Reset()
		{
			ClearScene(); scenes.Clear(); errors.Clear();
			suspended = 0; pendingScene = null; inFrame = false; activeScene = 0;
			Time.time = 0f; Time.deltaTime = 0f;
			Application.Reset(); RenderSettings.Reset(); QualitySettings.Reset(); Physics.Reset();
			Input.touches = new Touch[0]; AudioListener.volume = 1f; Social.Active = null;
		}

		static void ClearScene() { objects.Clear(); doomed.Clear(); coroutines.Clear(); invokes.Clear(); prefabs.Clear(); }

		internal static void Register(GameObject go) { objects.Add(go); }
		internal static GameObject RootOf(GameObject go) { return go.transform.root.gameObject; }
		static bool InScene(GameObject go) { return !go.destroyed && !RootOf(go).isPrefab; }
		internal static IEnumerable<GameObject> SceneObjects() { return objects.Where(InScene).ToArray(); }

		/// <summary>Makes an object outside the scene, as an asset: its scripts don't run and Find doesn't see it.</summary>
		public static GameObject Prefab(string name)
		{
			var go = new GameObject(name);
			go.isPrefab = true;
			return go;
		}
		/// <summary>Puts a prefab under a path, as the Resources folder does.</summary>
		public static void RegisterPrefab(string path, GameObject prefab) { prefabs[path] = prefab; }
		public static GameObject LoadPrefab(string path)
		{
			GameObject prefab;
			return prefabs.TryGetValue(path, out prefab) ? prefab : null;
		}

		/// <summary>Registers what builds scene index.</summary>
		public static void RegisterScene(int index, Action build) { scenes[index] = build; }

		/// <summary>Destroys the current scene and builds scene index; inside a frame, at its end.</summary>
		public static void LoadScene(int index)
		{
			// Outside a frame the scene is swapped at once, whereas Unity always finishes a scene
			// load in the next frame.
			if (inFrame) { pendingScene = index; return; }
			foreach (GameObject go in objects.Where(g => !g.destroyed && g.transform.parent == null).ToArray()) DestroyNow(go);
			// This also forgets every registered prefab, unlike Unity's Resources, so each scene
			// builder has to register the prefabs it loads.
			ClearScene();
			activeScene = index;
			suspended++;
			try { scenes[index](); }
			finally { suspended--; }
			foreach (GameObject go in SceneObjects().Where(g => g.transform.parent == null)) Wake(go);
		}

		/// <summary>Runs one frame: Start where due, FixedUpdate, Update, coroutines and Invoke calls, LateUpdate, then removals.</summary>
		public static void Frame(float deltaTime)
		{
			inFrame = true;
			try
			{
				Time.deltaTime = deltaTime;
				Time.time += deltaTime;
				foreach (MonoBehaviour b in Live()) if (!b.started && Runs(b)) { b.started = true; Call(b, "Start"); }
				// FixedUpdate runs exactly once per frame whatever deltaTime is, whereas Unity
				// runs it zero or more times to keep a fixed timestep.
				foreach (MonoBehaviour b in Live()) if (b.started && Runs(b)) Call(b, "FixedUpdate");
				foreach (MonoBehaviour b in Live()) if (b.started && Runs(b)) Call(b, "Update");
				// A coroutine on an inactive object waits here and resumes once the object is
				// active again; Unity stops it when the object is deactivated.
				foreach (Coroutine c in coroutines.ToArray())
					if (c.wakeAt <= Time.time && !c.owner.destroyed && c.owner.gameObject.activeInHierarchy) Step(c);
				foreach (var i in invokes.ToArray())
					if (i.Item3 <= Time.time) { invokes.Remove(i); if (!i.Item1.destroyed) Call(i.Item1, i.Item2); }
				foreach (MonoBehaviour b in Live()) if (b.started && Runs(b)) Call(b, "LateUpdate");
				foreach (var d in doomed.ToArray())
					if (d.Value <= Time.time) { doomed.Remove(d); DestroyNow(d.Key); }
			}
			finally { inFrame = false; }
			if (pendingScene.HasValue) { int next = pendingScene.Value; pendingScene = null; LoadScene(next); }
		}

		/// <summary>Runs frames of step seconds until seconds have passed.</summary>
		public static void Run(float seconds, float step)
		{
			for (float t = 0f; t < seconds - 1e-4f; t += step) Frame(step);
		}

		static MonoBehaviour[] Live() { return SceneObjects().SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray(); }
		static bool Runs(Behaviour b) { return !b.destroyed && b.enabled && b.awoken && b.gameObject.activeInHierarchy && InScene(b.gameObject); }

		/// <summary>Delivers a trigger contact to both sides, each getting the other's collider.</summary>
		public static void Contact(string message, GameObject a, GameObject b)
		{
			a.SendMessage(message, b.GetComponent<Collider>());
			b.SendMessage(message, a.GetComponent<Collider>());
		}

		/// <summary>Calls a method by name on every script of the active scene objects.</summary>
		public static void Broadcast(string methodName, params object[] args)
		{
			foreach (MonoBehaviour b in Live()) if (b.gameObject.activeInHierarchy) Call(b, methodName, args);
		}

		static readonly Dictionary<Tuple<Type, string, int>, MethodInfo> methods = new Dictionary<Tuple<Type, string, int>, MethodInfo>();
		static MethodInfo Find(Type type, string name, int count)
		{
			var key = Tuple.Create(type, name, count);
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == count);
			methods[key] = m;
			return m;
		}

		/// <summary>Calls a script method by name, as the engine does with its messages.</summary>
		public static object Call(Component target, string methodName, params object[] args)
		{
			args = args ?? new object[] { null };
			MethodInfo m = Find(target.GetType(), methodName, args.Length);
			if (m == null && args.Length == 1) { m = Find(target.GetType(), methodName, 0); args = new object[0]; }
			if (m == null) return null;
			try
			{
				object result = m.Invoke(target, args);
				if (result is IEnumerator routine && target is MonoBehaviour mb) StartCoroutine(mb, routine);
				return result;
			}
			catch (TargetInvocationException e)
			{
				errors.Add(e.InnerException);
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + target.GetType().Name + "." + methodName + ")");
				return null;
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { routine = routine, owner = owner };
			coroutines.Add(c);
			Step(c);
			return c;
		}
		static void Step(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { errors.Add(e); Debug.LogError(e.Message); more = false; }
			if (!more) { coroutines.Remove(c); return; }
			var wait = c.routine.Current as WaitForSeconds;
			// Any yield other than WaitForSeconds, a nested coroutine included, resumes on the
			// next frame; Unity would wait for a yielded coroutine to finish.
			c.wakeAt = Time.time + (wait != null ? wait.seconds : 1e-6f);
		}

		internal static void Invoke(MonoBehaviour owner, string methodName, float time)
		{
			invokes.Add(Tuple.Create(owner, methodName, Time.time + time));
		}

		internal static void ComponentAdded(Component c)
		{
			if (suspended > 0 || !InScene(c.gameObject) || !c.gameObject.activeInHierarchy) return;
			Awake(c);
		}

		static void Awake(Component c)
		{
			if (!c.awoken) { c.awoken = true; Call(c, "Awake"); }
			if (c is Behaviour b && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call(c, "OnEnable");
		}

		static void Wake(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray()) if (!c.destroyed) Awake(c);
			foreach (Transform child in go.transform.children.ToArray()) Wake(child.gameObject);
		}

		static void Sleep(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray()) if (child.gameObject.activeSelf) Sleep(child.gameObject);
			foreach (Component c in go.components.ToArray())
				if (c is Behaviour b && b.awoken && b.enabled && !b.destroyed) Call(c, "OnDisable");
		}

		internal static void HierarchyActiveChanged(GameObject go, bool active)
		{
			if (suspended > 0 || !InScene(go)) return;
			if (active) Wake(go); else Sleep(go);
		}

		internal static void EnabledChanged(Behaviour b, bool enabled)
		{
			if (suspended > 0 || !b.awoken || !InScene(b.gameObject) || !b.gameObject.activeInHierarchy) return;
			Call(b, enabled ? "OnEnable" : "OnDisable");
		}

		internal static void Destroy(Object o, float delay)
		{
			if (ReferenceEquals(o, null) || o.destroyed) return;
			doomed.Add(new KeyValuePair<Object, float>(o, Time.time + delay));
		}

		/// <summary>
		/// Only OnDisable is sent here and OnDestroy never is, while Unity sends OnDestroy to an
		/// awoken script when it or its object is destroyed.
		/// </summary>
		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject go)
			{
				if (go.activeInHierarchy && InScene(go)) Sleep(go);
				MarkDestroyed(go);
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			}
			else if (o is Component c)
			{
				if (c is Behaviour b && b.awoken && b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnDisable");
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else o.destroyed = true;
		}
		static void MarkDestroyed(GameObject go)
		{
			foreach (Transform child in go.transform.children) MarkDestroyed(child.gameObject);
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
			objects.Remove(go);
		}

		/// <summary>Copies an object with its children and its components' fields; references into
		/// the original's own hierarchy point at the matching copies. The copy joins the scene.</summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			GameObject copy;
			suspended++;
			try
			{
				copy = CopyTree(source, null, map);
				copy.name = source.name + "(Clone)";
				foreach (var pair in map.ToArray())
					if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
				if (position.HasValue) copy.transform.position = position.Value;
				if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			}
			finally { suspended--; }
			if (suspended == 0) Wake(copy);
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(source.name) { tag = source.tag, layer = source.layer };
			go.activeSelfValue = source.activeSelfValue;
			map[source] = go;
			if (source.transform is RectTransform) go.AddComponent<RectTransform>();
			map[source.transform] = go.transform;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			if (parent != null) go.transform.SetParent(parent, false);
			else { go.transform.position = source.transform.position; go.transform.rotation = source.transform.rotation; }
			foreach (Component c in source.components)
				if (!(c is Transform) && !c.destroyed) map[c] = go.AddComponent(c.GetType());
			foreach (Transform child in source.transform.children) CopyTree(child.gameObject, go.transform, map);
			return go;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour fb) ((Behaviour)to).enabled = fb.enabled;
			// All instance fields are copied, private ones too, and a reference that is not an
			// engine object, such as a list, is shared with the original; Unity copies only
			// serialized fields.
			for (Type t = from.GetType(); t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object mapped;
			if (value is Object o && map.TryGetValue(o, out mapped)) return mapped;
			if (value is UI.Button.ButtonClickedEvent) return new UI.Button.ButtonClickedEvent();
			if (value is Array array && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
			{
				var copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			return value;
		}
	}
}
