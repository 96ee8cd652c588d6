// Stand-in for Unity's UI components (UnityEngine.UI): they hold what the screen would show;
// nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = "";
	}

	public class Image : Behaviour
	{
		public Color color { get; set; } = Color.white;
	}

	public class Button : Behaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Slider : Behaviour
	{
		public float value { get; set; }
	}
}
