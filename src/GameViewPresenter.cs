/*
 * Drives the in-game screen: Start loads the chosen car and hands it to SpawnParent, then Execute
 * turns GameView events into state changes on StartGame's managers or into scene loads.
 * CarViewPresenter calls ShowWindow, ShowOver and Restart after collisions. colliderGo carries the
 * object that was hit from ShowWindow to the later GetFreeLife or Restart, which hide it through
 * PoolManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 游戏界面的控制（第二个打开的界面）
/// </summary>
public class GameViewPresenter :MonoBehaviour
{
	public const string Vname = "GameView"; 
	public GameView gameView;
	public SpawnParent spawnParent;

	/// <summary>
	/// Object last collided with, set by ShowWindow; it stays null until then.
	/// </summary>
	private GameObject colliderGo;

	void Awake()
	{
		StartGame.instance.viewDic[Vname] = this;
		gameView = GetComponent<GameView> ();
		gameView.myClick += Execute;
	}

	void Start()
	{
		// Clearing isFirst makes MenuViewPresenter skip its opening background window on later
		// menu visits.
		StartGame.instance.setManager.set.isFirst = false;
		GameObject carGo = StartGame.instance.gameManager.LoadCars ();
		gameView.txt_Life.text = StartGame.instance.playerManager.player.car.life.ToString();
		spawnParent = FindObjectOfType<SpawnParent> ();
		spawnParent.play = carGo;
		StartGame.instance.setManager.audioList.Add (carGo.GetComponent<AudioSource>());
	}
		
	void Execute(ViewEvent v, object o = null)
	{
		switch (v)
		{
		case ViewEvent.GameStart:
			GameStart ();
			break;
		case ViewEvent.GameRestart:
			// Scene index 2 is the same scene the menu loads for a race, so restarting reloads the
			// play scene.
			SceneManager.LoadScene (2);
			break;
		case ViewEvent.ToMenu:
			GameManagerA.GameStart ();
			SceneManager.LoadScene (1);
			break;
		case ViewEvent.SetSound:
			SetSound ();
			break;
		case ViewEvent.ShowPause:
			UpdateShowPause ();
			break;
		case ViewEvent.FreeLife:
			GetFreeLife ();
			break;
		case ViewEvent.GameOver:
			GameOver (o as GameOverArgs);
			break;
		}
	}

	void GameOver(GameOverArgs e){
		GameManagerA.GameOver ();
		// Distance is recorded before the score is read below, so the best-distance label already
		// reflects this run.
		StartGame.instance.playerManager.SetDistance (e.distances);
		StartGame.instance.playerManager.AddCoins (e.coins);
		gameView.txt_MaxDistance.text = StartGame.instance.playerManager.player.score.ToString();
		gameView.txt_Coins.text = e.coins.ToString();
		gameView.txt_CurrentDistance.text = e.distances.ToString();
		gameView.start = false;
	}

	void GameStart(){
		StartGame.instance.gameManager.start = true;
		StartGame.instance.gameManager.GameState = GameState.NORMAL;
		gameView.start = true;
		spawnParent.SpawnCar ();
	}

	/// <summary>
	/// 方法：设置声音
	/// </summary>
	void SetSound()
	{
		StartGame.instance.setManager.set.Mute = !StartGame.instance.setManager.set.Mute;
		StartGame.instance.setManager.SetMute (SoundManager.Instance.Mute);
		UpdateShowPause ();
	}

	void UpdateShowPause()
	{
		if (StartGame.instance.setManager.set.Mute) {
			gameView.txt_Sound.text = "ON";
		} else {
			gameView.txt_Sound.text = "OFF";
		}
	}

	public void ShowWindow(GameObject go)
	{
		colliderGo = go;
		gameView.ShowWindow ();
	}

	public void ShowOver()
	{
		gameView.txt_MaxDistance.text = StartGame.instance.playerManager.player.score.ToString ();
		gameView.ShowOver ();
	}
		
	public void GetFreeLife(){
		// Setting isCoins to false selects the life reward, not coins, for the shared reward call.
		StartGame.instance.isCoins = false;
		GameManagerA.GetFreeCoint ();
		PoolManager.Instance.HideObject (colliderGo);
		gameView.txt_Life.text = StartGame.instance.playerManager.player.car.life.ToString ();
	}

	/// <summary>
	/// 方法：重启赛车
	/// </summary>
	public void Restart()
	{
		//重置大地
		PoolManager.Instance.EveryOneEnabled(true);

		PoolManager.Instance.HideObject (colliderGo);

		//减命
		StartGame.instance.playerManager.player.car.life--;

		// Clears isKinematic on the car's Rigidbody, reached through the CarView entry that
		// CarViewPresenter registered, so physics moves the car again.
		StartGame.instance.viewDic [CarViewPresenter.Vname].gameObject.GetComponent<Rigidbody> ().isKinematic = false;
		gameView.txt_Life.text = StartGame.instance.playerManager.player.car.life.ToString ();
		// Life of 0 or below is shown as 0. For example, life 1 drops to 0, and the next collision
		// then takes the pause-window path in CarViewPresenter.
		if (StartGame.instance.playerManager.player.car.life <= 0) {
			gameView.txt_Life.text = "0";
		}
	}
}
