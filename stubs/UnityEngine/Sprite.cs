// Stand-in for Unity's Sprite: the art is missing, so it is a blank placeholder with a name.
namespace UnityEngine
{
	public class Sprite : Object
	{
	}
}
