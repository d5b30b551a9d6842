/*
 * Routes collision events from the car's CarView to the game screen, and picks the outcome from
 * the player's remaining car life. Awake registers this presenter in StartGame's view dictionary
 * and subscribes to the view's click event, so Execute runs whenever the view raises one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CarViewPresenter : MonoBehaviour
{
	public const string Vname = "CarView"; 
	public CarView carView;

	void Awake()
	{
		StartGame.instance.viewDic[Vname] = this;
		carView = GetComponent<CarView> ();
		carView.myClick += Execute;
		if (SceneManager.GetActiveScene ().name == "Play") {
			carView.MaxSpeed = StartGame.instance.playerManager.player.car.maxSpeed;
		}
	}
	void Execute(ViewEvent v, object o = null)
	{
		switch (v)
		{
		case ViewEvent.Collider:
			// Life exactly 0 pauses and opens the offer window, life below 0 ends the game, and
			// life above 0 calls Restart, which spends one life (for example 2 becomes 1).
			if (StartGame.instance.playerManager.player.car.life == 0) {
				GameViewPresenter gameView = StartGame.instance.viewDic[GameViewPresenter.Vname] as GameViewPresenter;
				gameView.gameView.start = false;
				// The collided object passed in o is kept by GameViewPresenter, so a later
				// free-life reward or restart can hide it.
				gameView.ShowWindow (o as GameObject);
				StartGame.instance.gameManager.GameState = GameState.PAUSE;
			}else if(StartGame.instance.playerManager.player.car.life < 0){
				GameViewPresenter gameView = StartGame.instance.viewDic[GameViewPresenter.Vname] as GameViewPresenter;
				gameView.ShowOver ();
				gameView.gameView.start = false;
				StartGame.instance.gameManager.GameState = GameState.OVER;
				StartGame.instance.gameManager.start = false;
			}else if(StartGame.instance.playerManager.player.car.life > 0){
				GameViewPresenter viewPresenter = StartGame.instance.viewDic[GameViewPresenter.Vname] as GameViewPresenter;
				viewPresenter.Restart ();
			}
			break;
		}
	}
}
