// Stand-in for Unity's UI Image: its sprite and how much of it is filled.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public float fillAmount = 1f;
	}
}
