/*
 * Drives the menu scene by button names and checks what is shown, the text and fill of its
 * widgets, what is printed, and what a new manager reads back from the save folder. Each test
 * starts at the background with 1000 coins and the first car, BYD, because GameTest's constructor
 * runs the program on an empty folder. Click fails a test on any button that refuses the click.
 * Wait runs whole frames so that animations and scene loads can finish.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void StartKeepsTheManagersRegistersTheAdRewardAndShowsOnlyTheBackground()
	{
		Assert.Equal ("Menu", SceneManager.GetActiveScene ().name);
		Assert.True (Game && Game.carManager != null && Game.playerManager != null && Game.setManager != null && Game.gameManager != null);
		Assert.True (Shown ("img_BG"));
		foreach (string window in new[] { "img_ToPlay", "img_HintWindow", "img_Load", "Text", "img_Exit", "carContainer" }) {
			Assert.False (Shown (window));
		}
		// The ad reward adds 500 to the starting 1000, giving 1500, so its callback is already in
		// place after start.
		GameManagerA.GetFreeCoint ();
		Assert.Equal (1500, Game.playerManager.player.coins);
		// Registering the reward prints this id, which the test finds in the captured console
		// output.
		Assert.Contains ("com.driving.car.in.city.wl", output.ToString ());
	}

	[Fact]
	public void TheGarageShowsTheCarAndBackStepsBackToTheBackground()
	{
		Click ("btn_ToMenu");
		// These are car 0's stats as the garage labels show them right after the click, with no
		// frames run.
		Assert.Equal (new[] { "1000", "BYD", "2000", "100", "8", "1" },
			new[] { "txt_PlayerCoins", "txt_CarName", "txt_CarPrice", "txt_CarMaxSpeed", "txt_CarMaxFuel", "txt_CarLife" }.Select (TextOf));
		Assert.Equal ("B", Find<Image> ("img_CarLevel").sprite.name);
		Assert.False (Shown ("img_Locked"));
		// The model becomes a child of carContainer, and the container takes the place of the
		// background while the garage is open.
		Assert.Equal (Find<Transform> ("carContainer"), Find<CarView> ("Car0").transform.parent);
		Assert.True (Shown ("Car0") && !Shown ("img_BG"));
		Click ("btn_Back");
		Assert.True (Shown ("img_BG") && !Shown ("carContainer"));
	}

	[Fact]
	public void BrowsingWrapsBothWaysAndMovesTheBars()
	{
		Click ("btn_ToMenu", "btn_NextCar");
		Assert.Equal ("CAMARO", TextOf ("txt_CarName"));
		Assert.True (Shown ("img_Locked"));
		// Two more steps from CAMARO land back on BYD, so the three cars wrap forward; Last from
		// BYD then wraps back to BMW, the third.
		Click ("btn_NextCar", "btn_NextCar");
		Assert.Equal ("BYD", TextOf ("txt_CarName"));
		Wait (60);
		Click ("btn_LastCar");
		Assert.Equal ("BMW", TextOf ("txt_CarName"));
		Assert.True (Shown ("Car2") && !Shown ("Car0"));
		// The speed bar moves over frames instead of jumping: just after the switch it is still
		// below 0.6, and 60 frames later it reaches BMW's full bar; the earlier wait lets BYD's
		// bar settle first.
		Assert.True (Find<Image> ("img_MaxSpeed").fillAmount < 0.6f);
		Wait (60);
		Assert.Equal (1f, Find<Image> ("img_MaxSpeed").fillAmount, 3);
		Assert.Equal (0.75f, Find<Image> ("img_CarLife").fillAmount, 3);
	}

	[Fact]
	public void BuyingPaysAndUnlocksForGoodOrOpensTheHintWindowWhenShort()
	{
		// CAMARO costs more than 1000, so the purchase leaves the balance untouched and swaps the
		// garage for the hint window.
		Click ("btn_ToMenu", "btn_NextCar", "btn_BuyCar");
		Assert.Equal ("1000", TextOf ("txt_PlayerCoins"));
		Assert.True (Shown ("img_HintWindow") && !Shown ("carContainer"));
		Click ("btn_Cancel");
		Assert.True (!Shown ("img_HintWindow") && Shown ("carContainer"));
		// 1000 + 19500 = 20500, and 500 is left after the purchase, so the price is 20000.
		Game.playerManager.AddCoins (19500);
		Click ("btn_BuyCar");
		Assert.Equal ("500", TextOf ("txt_PlayerCoins"));
		Assert.False (Shown ("img_Locked") || Shown ("btn_BuyCar"));
		// A new CarManager reads the unlock back from the save folder.
		Assert.False (new CarManager ().cars [1].Locked);
	}

	[Fact]
	public void TheRaceWindowOffersALifeBelowMaxShowsMaxAtItAndRefusesALockedCar()
	{
		Click ("btn_ToMenu", "btn_Play");
		Wait (15);
		Assert.True (Shown ("img_ToPlay") && !Shown ("carContainer"));
		// Car 0 starts at 0 lives, below its max of 1, so the window offers one more life and the
		// ad button animates.
		Assert.Equal ("Life +1", TextOf ("txt_CurrentLife"));
		Assert.True (Find<ImageScale> ("btn_ADS").enabled);
		Click ("btn_Back");
		Game.carManager.currentCar.life = 1;
		Click ("btn_Play");
		Wait (15);
		Assert.Equal ("MAX", TextOf ("txt_CurrentLife"));
		// When the button refuses a click, Program.Click returns this message instead of null.
		Assert.Equal ("btn_ADS is not interactable", Program.Click ("btn_ADS"));
		// Play on the locked CAMARO shows the Text notice in place of the race window.
		Click ("btn_Back", "btn_NextCar", "btn_Play");
		Wait (1);
		Assert.True (Shown ("Text") && !Shown ("img_ToPlay"));
	}

	[Fact]
	public void TheAdButtonGivesOneLifeUpToTheMax()
	{
		Click ("btn_ToMenu", "btn_Play");
		Wait (1);
		Click ("btn_ADS");
		Assert.Equal (1, Game.carManager.currentCar.life);
		Assert.Equal ("MAX", TextOf ("txt_CurrentLife"));
		Assert.False (Find<ImageScale> ("btn_ADS").enabled);
		// The button still takes the click at the max, but life stays at 1.
		Click ("btn_ADS");
		Assert.Equal (1, Game.carManager.currentCar.life);
	}

	[Fact]
	public void FreeCoinsAreAddedAndShownAtOnce()
	{
		Click ("btn_ToMenu", "btn_FREE");
		Assert.Equal ("1500", TextOf ("txt_PlayerCoins"));
		// Each free-coins reward adds 500: 1500 in the garage, then 2000 from the hint window,
		// which closes back to the garage; the total is saved.
		Click ("btn_NextCar", "btn_BuyCar", "btn_FreeCoins");
		Assert.Equal ("2000", TextOf ("txt_PlayerCoins"));
		Assert.True (!Shown ("img_HintWindow") && Shown ("carContainer"));
		Assert.Equal (2000, new PlayerManager ().player.coins);
	}

	[Fact]
	public void TheSoundButtonsFlipTheSavedMuteFlagForMusicClicksAndTheCar()
	{
		Click ("btn_BGM");
		// One click sets both the saved flag and the sound manager, and it swaps the button
		// sprite.
		Assert.True (PreviewLabs.PlayerPrefs.GetBool (Set.STR_MUTE) && SoundManager.Instance.Mute);
		Assert.Equal ("SoundOff", Find<Image> ("btn_BGM").sprite.name);
		output.GetStringBuilder ().Clear ();
		Click ("btn_ToMenu");
		// While muted, button clicks print nothing that mentions sound.
		Assert.DoesNotContain ("sound", output.ToString ());
		Click ("btn_BGM");
		Assert.Equal ("SoundOn", Find<Image> ("btn_BGM").sprite.name);
		Click ("btn_Play");
		Wait (1);
		Click ("btn_Racing");
		Wait (1);
		Click ("btn_Pause", "btn_Sound");
		// Muting from the pause window also mutes the car's own AudioSource; the label then reads
		// ON.
		Assert.True (Find<AudioSource> ("Car0").mute && SoundManager.Instance.Mute);
		Assert.Equal ("ON", TextOf ("txt_Sound"));
	}

	[Fact]
	public void MoreGamesOpensEachStorePageAndCloses()
	{
		Click ("btn_MoreGame");
		// More Games reuses the exit window with its yes and no buttons hidden; each game button
		// prints the store page joined with that game's id.
		Assert.True (Shown ("img_Exit") && !Shown ("yes") && !Shown ("no"));
		Click ("game1", "game2", "close");
		Assert.Contains (GameManagerA.STORE_PAGE + AdsIds.game1, output.ToString ());
		Assert.Contains (GameManagerA.STORE_PAGE + AdsIds.game2, output.ToString ());
		Assert.False (Shown ("img_Exit"));
	}

	[Fact]
	public void ExitHidesTheCarsNoAndCloseShowThemAndYesQuits()
	{
		Click ("btn_ToMenu");
		// Both no and close shut the exit window and bring the car display back.
		foreach (string shut in new[] { "no", "close" }) {
			Click ("btn_Exit");
			Assert.True (Shown ("img_Exit") && !Shown ("carContainer"));
			Click (shut);
			Assert.True (!Shown ("img_Exit") && Shown ("carContainer"));
		}
		Assert.Contains ("SDK ad point ExitGame", output.ToString ());
		Click ("btn_Exit", "yes");
		// Yes is checked through Application.isQuitting.
		Assert.True (Application.isQuitting);
	}

	[Fact]
	public void CoinsBestDistanceBoughtCarsAndMuteAreReadBackAtTheNextStart()
	{
		Click ("btn_ToMenu", "btn_BGM");
		// 1000 + 20500 - 20000 leaves the 1500 read back after Restart; the distance, the CAMARO
		// unlock and the mute flag are also read back.
		Game.playerManager.AddCoins (20500);
		Game.playerManager.SetDistance (300);
		Click ("btn_NextCar", "btn_BuyCar");
		Restart ();
		Click ("btn_ToMenu", "btn_NextCar");
		Assert.Equal ("1500", TextOf ("txt_PlayerCoins"));
		Assert.Equal (300, Game.playerManager.player.score);
		Assert.False (Shown ("img_Locked"));
		Assert.True (SoundManager.Instance.Mute);
		Assert.Equal ("SoundOff", Find<Image> ("btn_BGM").sprite.name);
	}

	class Presenter : ViewPresenter
	{
		/// <summary>
		/// OnRegister sets this to whether the view was already found, which shows the order of the
		/// two steps.
		/// </summary>
		public bool registered;

		protected override void OnRegister()
		{
			registered = view != null;
		}
	}

	[Fact]
	public void APresenterFindsItsViewAndRegistersInAwake()
	{
		// The View is added before the presenter so that the presenter's Awake, which runs inside
		// AddComponent, can find it.
		GameObject go = new GameObject ("view");
		View view = go.AddComponent<View> ();
		Presenter presenter = go.AddComponent<Presenter> ();
		Assert.Same (view, presenter.view);
		Assert.True (presenter.registered);
	}
}
