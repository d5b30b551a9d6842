// Stand-in for Unity's SceneManager: a load takes effect at the start of the next frame.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex)
		{
			EngineLoop.pendingScene = sceneBuildIndex;
		}

		public static Scene GetActiveScene()
		{
			return EngineLoop.activeScene;
		}
	}
}
