// Stand-in for Unity's Rigidbody: it marks an object that EngineLoop's contact rule moves into others.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public bool isKinematic;
	}
}
