// Stand-in for Unity's built-in components (not Unity itself): they keep the state the scripts set
// and read; nothing is drawn, played or simulated beyond that.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class SphereCollider : Collider { }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	/// <summary>Takes the place of its object's Transform when added.</summary>
	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
	}

	/// <summary>Keeps its state and makes no sound.</summary>
	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public bool isPlaying { get; private set; }
		bool paused;

		public void Play() { isPlaying = true; paused = false; }
		public void Stop() { isPlaying = false; paused = false; }
		public void Pause() { if (isPlaying) { isPlaying = false; paused = true; } }
		public void UnPause() { if (paused) { isPlaying = true; paused = false; } }
	}

	public class AnimationClip : Object { }

	public class AnimationState
	{
		public float speed = 1f;
	}

	/// <summary>There is no clip data: a clip plays for one second of game time.</summary>
	public class Animation : Behaviour
	{
		public const float ClipLength = 1f;
		readonly Dictionary<string, float> endsAt = new Dictionary<string, float>();
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationClip clip = new AnimationClip { name = "Default" };
		/// <summary>What a clip's keys set when it plays: the scene table gives them, as the clip data would.</summary>
		public readonly Dictionary<string, System.Action> Effects = new Dictionary<string, System.Action>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState state)) states[name] = state = new AnimationState();
				return state;
			}
		}

		public bool Play() { return Play(clip.name); }

		public bool Play(string name)
		{
			endsAt.Clear();
			endsAt[name] = Engine.gameTime + ClipLength;
			if (Effects.TryGetValue(name, out System.Action effect)) effect();
			return true;
		}

		public bool IsPlaying(string name) { return endsAt.TryGetValue(name, out float end) && Engine.gameTime < end; }
		public void Rewind() { }
		public void Stop() { endsAt.Clear(); }
		public void Stop(string name) { endsAt.Remove(name); }
	}

	public class ParticleSystem : Component
	{
		public struct EmissionModule
		{
			internal ParticleSystem system;
			public bool enabled { get { return system.emitting; } set { system.emitting = value; } }
		}

		internal bool emitting = true;
		public EmissionModule emission { get { return new EmissionModule { system = this }; } }
	}

	/// <summary>An orthographic camera: 100 screen pixels a world unit, the screen centre on its position.</summary>
	public class Camera : Behaviour
	{
		public const float ScreenWidth = 1080, ScreenHeight = 1920, PixelsPerUnit = 100;

		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 screen)
		{
			Vector3 p = transform.position;
			return new Vector3(p.x + (screen.x - ScreenWidth / 2) / PixelsPerUnit, p.y + (screen.y - ScreenHeight / 2) / PixelsPerUnit, p.z + screen.z);
		}

		public Ray ScreenPointToRay(Vector3 screen) { return new Ray(ScreenToWorldPoint(new Vector3(screen.x, screen.y, 0)), transform.forward); }
	}

	public class Texture2D : Object { }

	/// <summary>Nothing is drawn here: a screenshot is a blank texture.</summary>
	public static class ScreenCapture
	{
		public static Texture2D CaptureScreenshotAsTexture() { return new Texture2D(); }
	}
}
