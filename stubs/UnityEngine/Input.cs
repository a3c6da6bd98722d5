// Stand-in for Unity's input and physics queries (not Unity itself). There is no geometry: the start
// or a test puts a finger on a tag, and a raycast from that finger hits the active object with that
// tag, else an untagged scene object of that name with its own collider, else a bare collider carrying
// the tag, standing for the scene's button; behind all of them lies the background.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape = 27 }

	public struct Touch
	{
		public int fingerId { get; set; }
		public TouchPhase phase { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
	}

	public static class Input
	{
		static readonly List<Touch> current = new List<Touch>();
		static readonly Dictionary<int, string> tagOf = new Dictionary<int, string>();
		static bool backPressed;

		public static int touchCount { get { return current.Count; } }
		public static Touch[] touches { get { return current.ToArray(); } }
		public static Touch GetTouch(int index) { return current[index]; }
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && backPressed; }

		/// <summary>A finger comes down on the tag (Began this frame).</summary>
		public static void Press(string tag, int finger = 0) { Set(finger, tag, TouchPhase.Began); }
		/// <summary>The finger slides onto another tag (Moved this frame).</summary>
		public static void Move(string tag, int finger = 0) { Set(finger, tag, TouchPhase.Moved); }
		/// <summary>The finger lifts where it is (Ended this frame).</summary>
		public static void Release(int finger = 0) { if (tagOf.ContainsKey(finger)) Set(finger, tagOf[finger], TouchPhase.Ended); }
		/// <summary>The Android Back key, read as Escape this frame.</summary>
		public static void Back() { backPressed = true; }

		static void Set(int finger, string tag, TouchPhase phase)
		{
			tagOf[finger] = tag;
			current.RemoveAll(t => t.fingerId == finger);
			current.Add(new Touch { fingerId = finger, phase = phase, position = new Vector2(Camera.ScreenWidth / 2 + 100 * finger, Camera.ScreenHeight / 2) });
		}

		internal static string TagAt(Ray ray)
		{
			Camera camera = Camera.main;
			foreach (Touch t in current)
			{
				if (camera == null) return tagOf[t.fingerId];
				Vector3 origin = camera.ScreenPointToRay(t.position).origin;
				if (System.Math.Abs(origin.x - ray.origin.x) < 0.01f && System.Math.Abs(origin.y - ray.origin.y) < 0.01f) return tagOf[t.fingerId];
			}
			return current.Count > 0 ? tagOf[current[0].fingerId] : null;
		}

		/// <summary>After a frame: Began and Moved become Stationary, Ended fingers lift.</summary>
		internal static void Advance()
		{
			backPressed = false;
			for (int i = current.Count - 1; i >= 0; i--)
			{
				Touch t = current[i];
				if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) { current.RemoveAt(i); tagOf.Remove(t.fingerId); continue; }
				t.phase = TouchPhase.Stationary;
				current[i] = t;
			}
		}

		internal static void Clear() { current.Clear(); tagOf.Clear(); backPressed = false; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		static readonly Dictionary<string, Collider> bare = new Dictionary<string, Collider>();

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, Mathf.Infinity); }

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			// Behind every object lies the background, tagged "fondo", which a ray hits where the
			// touched object's collider is off.
			string tag = Input.TagAt(ray);
			hitInfo = new RaycastHit { collider = tag == null ? null : ColliderWithTag(tag) ?? ColliderWithTag("fondo") };
			return hitInfo.collider != null;
		}

		/// <summary>The enabled collider of an active object with the tag, else a bare one that carries it.</summary>
		internal static Collider ColliderWithTag(string tag)
		{
			GameObject[] tagged = GameObject.FindGameObjectsWithTag(tag);
			foreach (GameObject go in tagged)
			{
				Collider c = go.GetComponent<Collider>() ?? go.AddComponent<Collider>();
				if (c.enabled) return c;
			}
			if (tagged.Length > 0) return null;
			GameObject named = Engine.Objects.FirstOrDefault(go => go.name == tag && go.tag == "Untagged" && !go.placeholder && go.activeInHierarchy);
			Collider own = named == null ? null : Engine.ComponentsOf(named).OfType<Collider>().FirstOrDefault();
			if (own != null) return own.enabled ? own : null;
			if (!bare.TryGetValue(tag, out Collider found) || found == null)
			{
				var go = new GameObject(tag) { tag = tag, fillsComponents = true };
				bare[tag] = found = go.AddComponent<Collider>();
			}
			return found.enabled ? found : null;
		}
	}
}
