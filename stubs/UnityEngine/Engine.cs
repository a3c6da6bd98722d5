// Stand-in for the Unity engine's player loop (not Unity itself). It runs the scripts' messages
// and coroutines frame by frame, destroys objects and loads scenes at the end of a frame, fills the
// missing scenes' references with blank placeholders, and holds the touches the start sets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>One frame of game time: the game sets targetFrameRate 30.</summary>
		public const float FrameTime = 1f / 30f;
		/// <summary>Serialized arrays of the missing scenes get this many placeholders.</summary>
		public const int ArrayPlaceholders = 16;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		internal static bool building;
		internal static float gameTime;
		static string pendingScene;

		internal static readonly HashSet<Type> EngineComponents = new HashSet<Type>
		{
			typeof(Renderer), typeof(SpriteRenderer), typeof(UI.Image), typeof(UI.Text), typeof(Animation),
			typeof(AudioSource), typeof(Collider), typeof(BoxCollider), typeof(SphereCollider), typeof(RectTransform),
			typeof(ParticleSystem), typeof(Rigidbody2D), typeof(UI.ScrollRect), typeof(UI.Button), typeof(Camera),
		};

		/// <summary>Where Debug.Log, print and the device stand-ins write.</summary>
		public static TextWriter Output = Console.Out;
		/// <summary>The scene table: scene name to the code that builds its objects.</summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static string ActiveScene { get; private set; }
		public static bool QuitRequested { get; internal set; }
		/// <summary>Frames run so far; a press between two frames belongs to the one that follows.</summary>
		public static int FrameCount { get; private set; }

		/// <summary>Drops every object, coroutine, touch and pref: a fresh player.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) Kill(go);
			objects.Clear(); destroyQueue.Clear(); coroutines.Clear();
			Input.Clear(); PlayerPrefs.Open(null);
			Time.timeScale = 1f; gameTime = 0; pendingScene = null; ActiveScene = null; QuitRequested = false; FrameCount = 0;
		}

		/// <summary>Builds a scene from the table at once, as the player does for the first scene.</summary>
		public static void LoadFirstScene(string name) { pendingScene = name; EndOfFrame(); }

		internal static void RequestScene(string name)
		{
			if (Scenes.ContainsKey(name)) pendingScene = name;
			else Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
		}

		/// <summary>
		/// FixedUpdate runs exactly once a frame here, between Start and Update; Unity runs it on
		/// its own fixed step, 0.02 seconds by default, zero or more times in a frame.
		/// </summary>
		public static void Frame()
		{
			Time.deltaTime = FrameTime * Time.timeScale;
			gameTime += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && b.enabled) { b.started = true; Send(b, "Start"); }
			foreach (MonoBehaviour b in Behaviours()) Send(b, "FixedUpdate");
			foreach (GameObject go in objects.ToArray())
			{
				var body = go.destroyed ? null : go.components.OfType<Rigidbody2D>().FirstOrDefault();
				// A body moves only by its velocity here, with no gravity, drag or collision;
				// Unity's 2D physics also pulls a dynamic body down by its gravity scale, which is
				// 1 by default.
				if (body != null && go.activeInHierarchy) go.transform.position += (Vector3)body.velocity * Time.deltaTime;
			}
			foreach (MonoBehaviour b in Behaviours()) Send(b, "Update");
			StepCoroutines(false);
			StepCoroutines(true);
			Input.Advance();
			EndOfFrame();
			FrameCount++;
		}

		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds && !QuitRequested; t += FrameTime) Frame();
		}

		static void EndOfFrame()
		{
			while (destroyQueue.Count > 0)
			{
				Object obj = destroyQueue[0];
				destroyQueue.RemoveAt(0);
				Kill(obj);
			}
			if (pendingScene != null)
			{
				string name = pendingScene;
				pendingScene = null;
				foreach (GameObject go in objects.ToArray())
					if (go.transform.parent == null && !go.keepOnLoad) Kill(go);
				ActiveScene = name;
				Build(Scenes[name]);
			}
			objects.RemoveAll(go => go.destroyed);
			PlayerPrefs.Save();
		}

		/// <summary>
		/// Killing an object sends no OnDisable or OnDestroy to its scripts, unlike Unity, which
		/// calls both when an object or the old scene is destroyed.
		/// </summary>
		static void Kill(Object obj)
		{
			if (obj.destroyed) return;
			obj.destroyed = true;
			if (obj is GameObject go)
			{
				foreach (Component c in go.components) c.destroyed = true;
				foreach (Transform child in go.transform.children.ToArray()) Kill(child.gameObject);
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			}
			else if (obj is Component c) c.gameObject.components.Remove(c);
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return objects.ToArray().Where(go => !go.destroyed && go.activeInHierarchy)
				.SelectMany(go => go.components.ToArray()).OfType<MonoBehaviour>();
		}

		static void Send(MonoBehaviour b, string message)
		{
			if (b.destroyed || !b.enabled || !b.gameObject.activeInHierarchy) return;
			MethodInfo m = Message(b.GetType(), message);
			if (m != null) Call(b, m);
		}

		internal static MethodInfo Message(Type type, string name)
		{
			if (!messages.TryGetValue((type, name), out MethodInfo m))
			{
				for (Type t = type; t != null && m == null; t = t.BaseType)
					m = t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				messages[(type, name)] = m;
			}
			return m;
		}

		internal static object Call(object target, MethodInfo m, params object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { LogException(e.InnerException); return null; }
		}

		static void LogException(Exception e)
		{
			string where = e.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
			Debug.LogError(e.GetType().Name + ": " + e.Message + " " + where);
		}

		/// <summary>Builds scene objects: their Awake and OnEnable run once every reference is filled.</summary>
		public static void Build(Action build)
		{
			int first = objects.Count;
			building = true;
			try { build(); }
			finally { building = false; }
			List<GameObject> made = objects.Skip(first).ToList();
			foreach (GameObject go in made) go.fillsComponents = true;
			foreach (GameObject go in made)
				foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray()) Fill(b);
			foreach (GameObject go in made)
				if (go.activeInHierarchy) Wake(go);
		}

		static void Fill(MonoBehaviour b)
		{
			foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				// Unity leaves an unassigned reference field null and throws
				// UnassignedReferenceException when it is used; here a null public field of an
				// engine type gets a blank placeholder, or an array of placeholders, while fields
				// typed as scripts stay null.
				if (f.GetValue(b) != null) continue;
				Type type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
				if (!typeof(Object).IsAssignableFrom(type) || typeof(MonoBehaviour).IsAssignableFrom(type)) continue;
				if (!f.FieldType.IsArray) { f.SetValue(b, Placeholder(f.Name, type)); continue; }
				Array array = Array.CreateInstance(type, ArrayPlaceholders);
				for (int i = 0; i < array.Length; i++) array.SetValue(Placeholder(f.Name + "[" + i + "]", type), i);
				f.SetValue(b, array);
			}
		}

		static Object Placeholder(string name, Type type)
		{
			if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
				return (Object)Activator.CreateInstance(type, true);
			var go = new GameObject(name) { fillsComponents = true, placeholder = true };
			if (type == typeof(GameObject)) return go;
			if (type == typeof(Transform)) return go.transform;
			return go.AddComponent(type);
		}

		/// <summary>Makes a scene-table object a prefab: inactive itself, its instances active.</summary>
		public static GameObject Prefab(GameObject go)
		{
			go.isPrefab = true;
			go.SetActive(false);
			return go;
		}

		/// <summary>Awake and OnEnable for an object and its children that have just become active.</summary>
		internal static void Wake(GameObject go)
		{
			foreach (Component c in go.components.ToArray()) Awaken(c);
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf) Wake(child.gameObject);
		}

		internal static void Awaken(Component c)
		{
			if (!(c is MonoBehaviour b) || b.destroyed) return;
			if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
			Send(b, "OnEnable");
		}

		internal static GameObject Clone(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name) { tag = source.tag, fillsComponents = source.fillsComponents };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.rotation = source.transform.rotation;
			bool wasBuilding = building;
			building = true;
			foreach (Component c in source.components)
				if (!(c is Transform)) map[c] = copy.AddComponent(c.GetType());
			foreach (Transform child in source.transform.children) Clone(child.gameObject, copy.transform, map);
			building = wasBuilding;
			foreach (Component c in source.components)
				if (!(c is Transform)) CopyFields(c, (Component)map[c], map);
			if (!source.activeSelf && !source.isPrefab) copy.SetActive(false);
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly) continue;
					// Every field that is not readonly is copied, private ones included; Unity's
					// Instantiate copies only serialized fields, so a private non-serialized field
					// would start at its default there.
					object value = f.GetValue(from);
					f.SetValue(to, value != null && map.TryGetValue(value, out object mapped) ? mapped : value);
				}
			if (to is MonoBehaviour b) { b.awoken = false; b.started = false; }
		}

		internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			coroutines.Add(co);
			Step(co);
			return co;
		}

		static void StepCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done || (co.waitingFor is WaitForEndOfFrame) != endOfFrame) continue;
				if (co.waitingFor is Coroutine inner && !inner.done) continue;
				// "yield return null" resumes on the next frame.
				if (co.waitingFor == null && co.yieldedIn == FrameCount) continue;
				if (gameTime + 1e-4f < co.resumeAt) continue;
				Step(co);
			}
			coroutines.RemoveAll(co => co.done);
		}

		static void Step(Coroutine co)
		{
			while (co.stack.Count > 0)
			{
				// A coroutine stops here only when its owner is destroyed; Unity also stops it
				// when the owner's object is deactivated.
				if (co.owner.destroyed) break;
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { LogException(e); break; }
				if (!more) { co.stack.Pop(); continue; }
				object y = top.Current;
				co.waitingFor = y;
				co.yieldedIn = FrameCount;
				co.resumeAt = y is WaitForSeconds w ? gameTime + w.seconds : 0;
				if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
				return;
			}
			co.done = true;
		}

		/// <summary>The rig touches a collider: OnTriggerEnter on the object's scripts and its children's.</summary>
		public static void Contact(GameObject target, string tag)
		{
			Collider other = Physics.ColliderWithTag(tag);
			if (other == null) return;
			foreach (MonoBehaviour b in target.GetComponentsInTree())
			{
				MethodInfo m = b.enabled ? b.GetType().GetMethod("OnTriggerEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Collider) }, null) : null;
				if (m != null && !b.destroyed) Call(b, m, other);
			}
		}

		static IEnumerable<MonoBehaviour> GetComponentsInTree(this GameObject go)
		{
			if (!go.activeInHierarchy) return Enumerable.Empty<MonoBehaviour>();
			return go.components.OfType<MonoBehaviour>().ToArray()
				.Concat(go.transform.children.ToArray().SelectMany(c => c.gameObject.GetComponentsInTree()));
		}

		/// <summary>An object's components, without adding any.</summary>
		public static IEnumerable<Component> ComponentsOf(GameObject go) { return go.components.Where(c => !c.destroyed); }

		/// <summary>The live objects, for the start's "show" command.</summary>
		public static IEnumerable<GameObject> Objects { get { return objects.Where(go => !go.destroyed); } }
	}
}
