using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the host does, from an empty save folder, and reads what it prints.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly StringWriter output = new StringWriter ();

	protected GameTest()
	{
		Console.SetOut (output);
		Application.persistentDataPath = Path.Combine (Path.GetTempPath (), "CarGameTests", Guid.NewGuid ().ToString ());
		Restart ();
	}

	public void Dispose()
	{
		if (Directory.Exists (Application.persistentDataPath)) {
			Directory.Delete (Application.persistentDataPath, true);
		}
	}

	/// <summary>
	/// A new run of the program on the same save folder.
	/// </summary>
	protected static void Restart()
	{
		EngineLoop.Reset ();
		Program.List ();
		Program.Start ();
	}

	protected static void Click(params string[] names)
	{
		foreach (string name in names) {
			Assert.Null (Program.Click (name));
		}
	}

	protected static void Wait(int frames)
	{
		for (int i = 0; i < frames; i++) {
			EngineLoop.Frame ();
		}
	}

	protected static T Find<T>(string name) where T : Component
	{
		return EngineLoop.Objects.Where (go => go.name == name).Select (go => go.GetComponent<T> ()).First (c => c);
	}

	protected static bool Shown(string name)
	{
		return GameObject.Find (name);
	}

	protected static string TextOf(string name)
	{
		return Find<Text> (name).text;
	}

	protected static StartGame Game {
		get { return StartGame.instance; }
	}

	/// <summary>
	/// From the menu's background into the Play scene with the first car, given that many lives.
	/// </summary>
	protected static void Race(int life)
	{
		Click ("btn_ToMenu", "btn_Play");
		Wait (1);
		Click ("btn_Racing");
		Wait (1);
		Game.playerManager.player.car.life = life;
	}

	/// <summary>
	/// Starts the run and drives into the first traffic car, 50 m ahead.
	/// </summary>
	protected static void Crash()
	{
		Click ("btn_Start");
		Wait (120);
	}
}
