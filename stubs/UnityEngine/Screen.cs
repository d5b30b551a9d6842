// Stand-in for Unity's Screen: only the sleep timeout, which has no screen to act on here.
namespace UnityEngine
{
	public static class Screen
	{
		public static int sleepTimeout;
	}
}
