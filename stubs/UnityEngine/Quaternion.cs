// Stand-in for Unity's Quaternion, kept as the rotated right, up and forward axes.
namespace UnityEngine
{
	public struct Quaternion
	{
		private Vector3 right;
		private Vector3 up;
		private Vector3 forward;

		public static Quaternion identity {
			get { return new Quaternion { right = new Vector3 (1, 0, 0), up = Vector3.up, forward = new Vector3 (0, 0, 1) }; }
		}

		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			Vector3 f = forward.normalized;
			Vector3 r = Vector3.Cross (upwards, f).normalized;
			return new Quaternion { right = r, up = Vector3.Cross (f, r), forward = f };
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			return q.right * v.x + q.up * v.y + q.forward * v.z;
		}
	}
}
