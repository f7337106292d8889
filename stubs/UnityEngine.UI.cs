// Stand-in for Unity's UI module (UnityEngine.UI): the image fill and the text the game sets.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public float fillAmount = 1;
	}

	public class Text : Behaviour
	{
		public string text;
	}
}
