// Stand-in for Unity's UI package (UnityEngine.UI): Image, Text, Button, Slider, CanvasScaler keep the
// values the scripts set; a button's click is the host's `tap` command.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Slider : Behaviour
	{
		public float value;
	}

	public class CanvasScaler : Behaviour
	{
		public float matchWidthOrHeight = 1f;
	}
}
