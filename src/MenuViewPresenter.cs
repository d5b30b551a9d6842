/*
 * Answers MenuView's events for the car showroom (browsing, buying, rewards, sound and starting a
 * race) by reading and changing StartGame's car, player and settings managers. Awake registers it
 * in StartGame's view dictionary and subscribes to the view, and Start picks the opening screen
 * from the isFirst flag. UpdateShowCarInfo writes the shown car's stats back into the view, which
 * then uses them as animation endpoints.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using PreviewLabs;

//首页UI控制

public class MenuViewPresenter :MonoBehaviour
{
	public const string Vname = "MenuView"; 
	private MenuView menuView;

	void Awake()
	{
		StartGame.instance.viewDic[Vname] = this;
		menuView = GetComponent<MenuView> ();
		menuView.myClick += Execute;
	}

	void Start()
	{
		// First launch shows only the background panel; otherwise the menu opens straight onto the
		// showroom with a car loaded.
		if (StartGame.instance.setManager.set.isFirst) {
			menuView.BGWindow (true);
		}else{
			menuView.BGWindow (false);
			ShowOrHideMenuView (true);
			menuView.carContainer.gameObject.SetActive (true);
		}

	}

	void Execute(ViewEvent v, object o = null)
	{
		switch (v)
		{
		case ViewEvent.BuyCar:
			BuyCar ();
			break;
		case ViewEvent.ShowLastCar:
			ShowLastCar ();
			break;
		case ViewEvent.ShowNextCar:
			ShowNextCar ();
			break;
		case ViewEvent.Play:
			ShowRacing ();
			break;
		case ViewEvent.MenuActive:
			// o must be a boxed bool here, as sent by the view's menu button.
			ShowOrHideMenuView ((bool)o);
			break;
		case ViewEvent.Racing:
			LoadScenePlay ();
			break;
		case ViewEvent.FreeCoins:
			GetFreeCoins ();
			break;
		case ViewEvent.SetSound:
			SetSound ();
			break;
		case ViewEvent.FreeLife:
			GetFreeLife ();
			break;
		case ViewEvent.ExitGame:
			menuView.img_Exit.ShowExit();

			GameManagerA.ExitGame ();
			break;
		}
	}

	void GetFreeLife(){
		StartGame.instance.isCoins = false;
		// The reward is tried only below maxLife. Life is read again afterwards to pick the label,
		// which shows MAX once full.
		if (StartGame.instance.carManager.currentCar.life < StartGame.instance.carManager.currentCar.maxLife) {
			GameManagerA.GetFreeCoint ();
			if (StartGame.instance.carManager.currentCar.life >= StartGame.instance.carManager.currentCar.maxLife) {
				menuView.txt_CurrentLife.text = "MAX";
			}else{
				menuView.txt_CurrentLife.text = "Life +1";
			}
		}
	}

	void SetSound()
	{
		StartGame.instance.setManager.set.Mute = !StartGame.instance.setManager.set.Mute;
	}

	void GetFreeCoins()
	{
		// Setting isCoins to true selects coins for the shared reward call.
		StartGame.instance.isCoins = true;
		GameManagerA.GetFreeCoint ();
	}

	void BuyCar()
	{
		Car currentCar = StartGame.instance.carManager.currentCar;
		// GetCoins decides whether the price can be paid. On failure the hint window opens and the
		// car models are hidden until it closes.
		if (StartGame.instance.playerManager.GetCoins (currentCar.price)) {
			currentCar.Locked = false;
			UpdateShowCarInfo (currentCar);
			UpdateShowPlayerInfo (StartGame.instance.playerManager.player);
		} else {
			menuView.HintWindow (true);
			menuView.carContainer.gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// 方法：显示Race界面
	/// </summary>
	public void ShowRacing()
	{
		Car car = StartGame.instance.carManager.currentCar;
		// Locked cars can't race; the Text object is shown instead.
		if (!car.Locked) {
			menuView.ShowRacing ();
			menuView.currentUI = menuView.img_ToPlay;
			// The extra-life ad button is enabled only while life is below maxLife.
			if (car.life < car.maxLife) {
				menuView.txt_CurrentLife.text = "Life +1";
				menuView.btn_ADS.interactable = true;
				menuView.btn_ADS.GetComponent<ImageScale>().enabled = true;
			} else {
				menuView.txt_CurrentLife.text = "MAX";
				menuView.btn_ADS.interactable = false;
				menuView.btn_ADS.GetComponent<ImageScale>().enabled = false;
			}
			menuView.carContainer.gameObject.SetActive (false);
		} else {
			menuView.Text.SetActive (true);
			menuView.carContainer.gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// 方法：显示展示赛车的view界面
	/// </summary>
	void ShowLastCar()
	{
		Car lastCar = StartGame.instance.carManager.GetLastCar();

		// 更新显示
		UpdateShowCarInfo (lastCar);
		UpdateShowCarGameObject (lastCar.id);
	}

	/// <summary>
	/// 方法：展示下一辆车的界面
	/// </summary>
	void ShowNextCar()
	{
		Car nextCar = StartGame.instance.carManager.GetNextCar();

		// 更新显示
		UpdateShowCarInfo (nextCar);
		UpdateShowCarGameObject (nextCar.id);
	}

	//UI 数据同步显示
	/// <summary>
	/// 方法：从carManager获取车的数据信息，并更新UI显示
	/// </summary>
	void UpdateShowCarInfo(Car car)
	{
		// 更新UI
		menuView.txt_CarMaxSpeed.text = car.maxSpeed.ToString();
		menuView.txt_CarName.text = car.name;
		menuView.txt_CarPrice.text = car.price.ToString();
		menuView.txt_CarMaxFuel.text = car.maxFuel.ToString();
		menuView.txt_CarLife.text = car.maxLife.ToString();

		// Levels A, B and S map to sprites 0, 1 and 2; any other level leaves the sprite
		// unchanged.
		switch (car.carLevel)
		{
		case CarLevel.A:
			menuView.img_CarLevel.sprite = menuView.carLevelSprite[0];
			break;
		case CarLevel.B:
			menuView.img_CarLevel.sprite = menuView.carLevelSprite[1];
			break;
		case CarLevel.S:
			menuView.img_CarLevel.sprite = menuView.carLevelSprite[2];
			break;
		}

		menuView.img_Locked.gameObject.SetActive (car.Locked);
		menuView.btn_BuyCar.gameObject.SetActive (car.Locked);

		// These values are stored for MenuView's browse animation. The bars below fill as the
		// value divided by 200, 12 and 4, so maxSpeed 150 gives a fill of 0.75.
		menuView.currentCarMaxSpeed = car.maxSpeed;
		menuView.currentCarMaxFuel = car.maxFuel;
		menuView.currentCarLife = car.maxLife;

		//这里是根据具体的情况，UI显示有变动
		menuView.img_MaxSpeed.fillAmount = car.maxSpeed / 200f;
		menuView.img_MaxFuel.fillAmount = car.maxFuel / 12f;
		menuView.img_CarLife.fillAmount = car.maxLife / 4f;

	}

	//根据具体的车信息显示不同的車（添加或显示）
	/// <summary>
	/// 方法：AddCar
	/// </summary>
	public void UpdateShowCarGameObject(int id)
	{
		// Only one car model is active at a time, so the previous one is hidden first.
		if (menuView.currentCar) {
			menuView.currentCar.SetActive (false);
		}
		if (menuView.carObject.ContainsKey (id)) {
			menuView.currentCar = menuView.carObject [id];
			menuView.currentCar.SetActive (true);
		} else {
			// The prefab name is Car plus the id, so id 3 loads Car3. The new car is placed at the
			// container, parented to it, given unit scale and cached by id.
			GameObject car = Instantiate(ResManager.Instance.LoadPrefab("Car"+id)) as GameObject;
			car.transform.position = menuView.carContainer.position;
			car.transform.rotation = menuView.carContainer.rotation;
			car.transform.SetParent (menuView.carContainer);
			car.transform.localScale = Vector3.one;
			menuView.currentCar = car;
			menuView.carObject.Add (id, car);
		}
	}

	/// <summary>
	/// 方法：更新玩家的金币
	/// </summary>
	public void UpdateShowPlayerInfo(Player player)
	{
			menuView.txt_PlayerCoins.text = player.coins.ToString ();
	}

	/// <summary>
	/// 方法：从外部根据情况判断时候要从显示界面到menu界面
	/// </summary>
	public void ShowOrHideMenuView(bool b)
	{
		// false does nothing. true refreshes the showroom with the player's last car, or with the
		// next car from carManager when none is set.
		if (b) {
			GameManagerA.GameStart ();

			Car nextCar;
			if (StartGame.instance.playerManager.player.car != null) {
				nextCar = StartGame.instance.playerManager.player.car;
			}else{
				nextCar = StartGame.instance.carManager.GetNextCar();
			}
			UpdateShowPlayerInfo (StartGame.instance.playerManager.player);
			UpdateShowCarInfo (nextCar);
			UpdateShowCarGameObject(nextCar.id);
		}
	}

	/// <summary>
	/// 方法：告诉view层加载playView（第二个view）
	/// </summary>
	public void LoadScenePlay()
	{
		menuView.img_Load.SetActive (true);
		Car car = StartGame.instance.carManager.currentCar;
		// The browsed car becomes the player's car, which the play scene reads for top speed and
		// life.
		StartGame.instance.playerManager.player.car = car;

		GameManagerA.LoadGame ();
		SceneManager.LoadScene (2);
	}
}
