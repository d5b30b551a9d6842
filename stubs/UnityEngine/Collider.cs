// Stand-in for Unity's Collider: it marks an object that a Rigidbody's object can touch.
namespace UnityEngine
{
	public class Collider : Component
	{
	}
}
