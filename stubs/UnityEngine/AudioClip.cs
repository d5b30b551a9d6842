// Stand-in for Unity's AudioClip: the art is missing, so it is a blank placeholder with a name.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
