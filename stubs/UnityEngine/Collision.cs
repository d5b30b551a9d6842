// Stand-in for Unity's Collision: the object that was touched.
namespace UnityEngine
{
	public class Collision
	{
		public GameObject gameObject { get; private set; }

		internal Collision(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}
	}
}
