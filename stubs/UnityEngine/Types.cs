// Stand-in for the Unity engine (no Unity here): the value and asset types the scripts in src/ use.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red {
			get { return new Color (1, 0, 0, 1); }
		}

		/// <summary>Blends from a to b, with t clamped to 0..1.</summary>
		public static Color Lerp (Color a, Color b, float t)
		{
			t = t < 0 ? 0 : t > 1 ? 1 : t;
			return new Color (a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	/// <summary>A blank placeholder: the art is not here, only the name.</summary>
	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public enum KeyCode
	{
		Escape
	}
}
