using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The engine player's part: the build's scenes and the prefabs, made in place of the scene and
/// prefab files; then scene 0, and one typed command a line (click NAME, wait N, show, quit).
/// </summary>
public static class Program
{
	public static void Main()
	{
		List ();
		Start ();
		string line;
		while (!Application.isQuitting && (line = Console.ReadLine ()) != null && line.Trim () != "quit") {
			Run (line.Trim ().Split (' '));
		}
	}

	/// <summary>
	/// Scenes in build order, and the prefabs that Resources serves.
	/// </summary>
	public static void List()
	{
		EngineLoop.Scenes.Clear ();
		EngineLoop.Scenes.Add (new Scene ("Start", delegate { EngineLoop.Make<StartGame> ("StartGame"); }));
		EngineLoop.Scenes.Add (new Scene ("Menu", Menu));
		EngineLoop.Scenes.Add (new Scene ("Play", Play));
		EngineLoop.Prefabs.Clear ();
		for (int id = 0; id < 3; id++) {
			string name = "Car" + id;
			EngineLoop.Prefabs [name] = delegate { return Car (name); };
		}
		EngineLoop.Prefabs [PoolManager.TRAFFIC_CAR] = delegate {
			GameObject car = new GameObject (PoolManager.TRAFFIC_CAR);
			car.AddComponent<Collider> ();
			return car;
		};
	}

	/// <summary>
	/// Loads scene 0 and runs its first frame, as the player does at launch.
	/// </summary>
	public static void Start()
	{
		EngineLoop.Load (0);
		EngineLoop.Frame ();
	}

	static void Menu()
	{
		MenuView menu = EngineLoop.Make<MenuView> ("MenuView");
		menu.muteUI = new Sprite[] { Sprite ("SoundOff"), Sprite ("SoundOn") };
		menu.carLevelSprite = new Sprite[] { Sprite ("A"), Sprite ("B"), Sprite ("S") };
		menu.btn_ADS.gameObject.AddComponent<ImageScale> ();
		menu.img_Exit.CarContainer = menu.carContainer.gameObject;
		Nest (menu.img_BG, menu.btn_ToMenu);
		Nest (menu.img_ToPlay, menu.txt_CurrentLife, menu.btn_ADS, menu.btn_Racing);
		Nest (menu.img_HintWindow, menu.btn_FreeCoins, menu.btn_Cancel);
		foreach (GameObject window in new GameObject[] { menu.img_ToPlay, menu.img_HintWindow, menu.img_Load, menu.Text, menu.img_Exit.gameObject, menu.carContainer.gameObject }) {
			window.SetActive (false);
		}
	}

	static void Play()
	{
		new GameObject ("SpawnPoint");
		GameView game = EngineLoop.Make<GameView> ("GameView");
		Nest (game.img_FreeLife, game.btn_FreeLife, game.btn_NoThanks);
		Nest (game.img_Over, game.txt_MaxDistance, game.txt_Coins, game.btn_Restart, game.btn_ToMenu);
		Nest (game.img_Pause, game.txt_Sound, game.btn_Sound, game.btn_Resume);
		foreach (GameObject window in new GameObject[] { game.img_FreeLife, game.img_Over, game.img_Pause }) {
			window.SetActive (false);
		}
		EngineLoop.Make<SpawnParent> ("SpawnParent");
	}

	static GameObject Car(string name)
	{
		GameObject car = EngineLoop.Make<CarView> (name).gameObject;
		car.AddComponent<Rigidbody> ();
		car.AddComponent<Collider> ();
		car.AddComponent<AudioSource> ();
		EngineLoop.Make<BlobShadowController> ("Shadow").transform.SetParent (car.transform);
		return car;
	}

	static Sprite Sprite(string name)
	{
		Sprite sprite = new Sprite ();
		sprite.name = name;
		return sprite;
	}

	/// <summary>
	/// Puts a window's texts and buttons inside it, as the scene file's hierarchy does.
	/// </summary>
	static void Nest(GameObject window, params Component[] parts)
	{
		foreach (Component part in parts) {
			part.transform.SetParent (window.transform);
		}
	}

	static void Run(string[] words)
	{
		switch (words [0]) {
		case "click":
			Console.WriteLine (Click (words [words.Length - 1]) ?? "clicked " + words [words.Length - 1]);
			break;
		case "wait":
			int frames;
			for (int i = 0; i < (int.TryParse (words [words.Length - 1], out frames) ? frames : 1); i++) {
				EngineLoop.Frame ();
			}
			break;
		case "show":
			Show ();
			break;
		default:
			Console.WriteLine ("commands: click NAME, wait N, show, quit");
			break;
		}
	}

	/// <summary>
	/// Clicks the active, interactable button whose object is named name; otherwise returns why not.
	/// </summary>
	public static string Click(string name)
	{
		Button button = null;
		foreach (GameObject go in EngineLoop.Objects) {
			if (go.name == name && go.GetComponent<Button> () && (!button || go.activeInHierarchy)) {
				button = go.GetComponent<Button> ();
			}
		}
		if (!button) {
			return "no button " + name;
		}
		if (!button.gameObject.activeInHierarchy) {
			return name + " is not active";
		}
		if (!button.interactable) {
			return name + " is not interactable";
		}
		button.onClick.Invoke ();
		return null;
	}

	/// <summary>
	/// Prints the active scene and each active object with its text, sprite or fill.
	/// </summary>
	static void Show()
	{
		Console.WriteLine ("scene " + SceneManager.GetActiveScene ().name);
		foreach (GameObject go in EngineLoop.Objects) {
			if (!go.activeInHierarchy) {
				continue;
			}
			string line = "  " + go.name;
			Text text = go.GetComponent<Text> ();
			Image image = go.GetComponent<Image> ();
			Button button = go.GetComponent<Button> ();
			if (text) {
				line += ": " + text.text;
			}
			if (image && image.sprite) {
				line += " [" + image.sprite.name + "]";
			}
			if (image && !button) {
				line += " fill " + image.fillAmount.ToString ("0.00");
			}
			if (button && !button.interactable) {
				line += " (not interactable)";
			}
			Console.WriteLine (line);
		}
	}
}
