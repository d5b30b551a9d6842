// Stand-in for Unity's Transform: a world position, rotation and scale, and a parent. A child does
// not follow its parent: its own script moves it.
namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get; private set; }

		public Vector3 forward {
			get { return rotation * new Vector3 (0, 0, 1); }
		}

		public void SetParent(Transform parent)
		{
			this.parent = parent;
		}
	}
}
