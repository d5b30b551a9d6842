// Stand-in for Unity's Application: the save folder (set by the host or a test), a printed URL, and
// Quit, which marks the program as quitting for the host.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static string persistentDataPath = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "CarGame");
		public static bool isQuitting;

		public static void Quit()
		{
			isQuitting = true;
			Debug.Log ("Application.Quit");
		}

		public static void OpenURL(string url)
		{
			Debug.Log ("OpenURL " + url);
		}
	}
}
