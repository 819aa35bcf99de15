// Stand-in for Unity's UI (UnityEngine.UI): images and texts keep what the scripts set; nothing is
// drawn. Not Unity's code.
namespace UnityEngine.UI
{
	public class Image : Component
	{
		float fill = 1f;

		public Sprite sprite;

		/// <summary>
		/// Kept within 0..1, as Unity does.
		/// </summary>
		public float fillAmount
		{
			get { return fill; }
			set { fill = Mathf.Clamp(value, 0f, 1f); }
		}
	}

	public class Text : Component
	{
		public string text = "";
	}
}
