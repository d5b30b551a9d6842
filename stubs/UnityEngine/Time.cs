// Stand-in for Unity's Time: a fixed frame of 1/60 s, scaled by timeScale.
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;

		public static float deltaTime {
			get { return timeScale / 60f; }
		}
	}
}
