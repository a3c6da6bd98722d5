// Stand-in for Unity's UI components (not Unity itself): they keep what the scripts set.
namespace UnityEngine
{
	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		/// <summary>
		/// Ignores rect and pivot and keeps only the texture; Unity's sprite uses both.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture }; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public bool raycastTarget = true;
		public Color color = new Color(1, 1, 1, 1);
		public RectTransform rectTransform { get { return GetComponent<RectTransform>(); } }
	}

	public class Image : Graphic
	{
		public float fillAmount = 1f;
		public Sprite sprite;
	}

	public class Text : Graphic
	{
		public string text = "";
		public int fontSize = 14;
	}

	public class ScrollRect : Behaviour { }

	public class Button : Behaviour { }
}
