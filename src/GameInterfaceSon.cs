using UnityEngine;

/// <summary>
/// The SDK's callback: when a rewarded ad ends, it gives free coins when StartGame.instance.isCoins is
/// set, otherwise one life to the current car.
/// </summary>
public class GameInterfaceSon : GameInterface {
	public const int FREE_COINS = 500;

	public override void Reward () {
		if (StartGame.instance.isCoins) {
			StartGame.instance.playerManager.AddCoins (FREE_COINS);
			MenuViewPresenter menu = StartGame.instance.viewDic [MenuViewPresenter.Vname] as MenuViewPresenter;
			if (menu) {
				menu.UpdateShowPlayerInfo (StartGame.instance.playerManager.player);
			}
		} else {
			StartGame.instance.carManager.currentCar.life++;
		}
	}
}
