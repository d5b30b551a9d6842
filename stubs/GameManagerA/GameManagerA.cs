// Stand-in for the publisher's ads and store SDK: no ads are shown here. Each ad point prints a line,
// a rewarded ad plays to its end at once and calls the registered GameInterface's Reward, and a
// store page opens through Application.OpenURL.
using UnityEngine;

public static class GameManagerA
{
	public const string STORE_PAGE = "https://play.google.com/store/apps/details?id=";
	internal static GameInterface gameInterface;
	private static string package;

	public static void SetPackage(string name)
	{
		package = name;
	}

	public static void GameStart()
	{
		Debug.Log ("SDK ad point GameStart " + package);
	}

	public static void GameOver()
	{
		Debug.Log ("SDK ad point GameOver " + package);
	}

	public static void LoadGame()
	{
		Debug.Log ("SDK ad point LoadGame " + package);
	}

	public static void ExitGame()
	{
		Debug.Log ("SDK ad point ExitGame " + package);
	}

	public static void GetFreeCoint()
	{
		Debug.Log ("SDK rewarded ad watched " + package);
		if (gameInterface != null) {
			gameInterface.Reward ();
		}
	}

	public static void OpenDownload(string name)
	{
		Application.OpenURL (STORE_PAGE + name);
	}
}
