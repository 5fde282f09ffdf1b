// Stand-in for Unity's UI (no Unity here): the text, image and button parts the screens in src/ hold.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color;

		public RectTransform rectTransform {
			get { return (RectTransform)transform; }
		}
	}

	public class Text : Graphic
	{
		public string text = string.Empty;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;

		/// <summary>The button's own Image, on the same object.</summary>
		public Image image {
			get { return GetComponent<Image> (); }
		}
	}

	/// <summary>Lays nothing out here: the coin shop only holds one.</summary>
	public class GridLayoutGroup : Behaviour
	{
	}
}
