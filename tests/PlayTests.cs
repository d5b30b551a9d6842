/*
 * Runs the Play scene frame by frame and checks the car's position, the traffic pool, lives, the
 * free-life and game-over windows, pause, and the blob shadow. Each frame is a fixed 1/60 s, so
 * positions follow exactly from the car's speed. Race sets the life count, and Crash starts the
 * run and drives 120 frames, about 55.6 m, into the first traffic car.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayTests : GameTest
{
	static Transform Car {
		get { return Find<CarView> ("Car0").transform; }
	}

	[Fact]
	public void RacingPutsTheChosenCarAtTheSpawnPointWithItsSpeedAndLives()
	{
		Click ("btn_ToMenu", "btn_Play");
		Wait (15);
		// One ad life is taken first, so the race HUD shows 1.
		Click ("btn_ADS", "btn_Racing");
		Wait (1);
		Assert.Equal ("Play", SceneManager.GetActiveScene ().name);
		Assert.Same (Game.carManager.cars [0], Game.playerManager.player.car);
		// The car starts exactly on the spawn point, with the car record's max speed of 100.
		Assert.Equal (0f, Vector3.Distance (GameObject.Find ("SpawnPoint").transform.position, Car.position));
		Assert.Equal (100f, Find<CarView> ("Car0").MaxSpeed);
		Assert.Equal ("1", TextOf ("txt_Life"));
		// Starting a race clears the first-time flag in the settings.
		Assert.False (Game.setManager.set.isFirst);
	}

	[Fact]
	public void TheRunDrivesIntoTrafficFromThePoolAndCountsTheDistance()
	{
		Race (0);
		Wait (10);
		// Before Start the car stays at z 0, however many frames pass.
		Assert.Equal (0f, Car.position.z);
		Click ("btn_Start");
		Wait (30);
		// 100 km/h is 27.78 m/s, which is 0.463 m per frame at 1/60 s, so 30 frames give 13.89 m.
		Assert.Equal (100f / 3.6f / 60f * 30f, Car.position.z, 2);
		Assert.Equal (((int)Car.position.z).ToString (), TextOf ("txt_CurrentDistance"));
		// The first traffic car taken from the pool sits SPAWN_DISTANCE ahead.
		Assert.Equal (SpawnParent.SPAWN_DISTANCE, Find<Collider> (PoolManager.TRAFFIC_CAR).transform.position.z);
	}

	[Fact]
	public void ACrashRestartsWithALifeLessOpensTheFreeLifeWindowAtZeroAndEndsBelowZero()
	{
		// With 1 life, the crash drops it to 0 and the state stays NORMAL; the free-life window
		// and PAUSE come only after 120 more frames. With -1 life, the crash goes straight to OVER
		// with no offer.
		Race (1);
		Crash ();
		Assert.Equal ("0", TextOf ("txt_Life"));
		Assert.Equal (GameState.NORMAL, Game.gameManager.GameState);
		Assert.False (Shown ("img_FreeLife"));
		Wait (120);
		Assert.True (Shown ("img_FreeLife"));
		Assert.Equal (GameState.PAUSE, Game.gameManager.GameState);
		Restart ();
		Race (-1);
		Crash ();
		Assert.True (Shown ("img_Over") && !Shown ("img_FreeLife"));
		Assert.Equal (GameState.OVER, Game.gameManager.GameState);
	}

	[Fact]
	public void AFreeLifeInTheGameHidesTheHitCarAndTheRunGoesOn()
	{
		Race (0);
		Crash ();
		Vector3 hit = Find<Collider> (PoolManager.TRAFFIC_CAR).transform.position;
		// A free life restores 1 life, hides the window and moves the hit car more than 40 m on,
		// so the player's car drives on instead of hitting it again.
		Click ("btn_FreeLife");
		Assert.Equal ("1", TextOf ("txt_Life"));
		Assert.False (Shown ("img_FreeLife"));
		Assert.True (Find<Collider> (PoolManager.TRAFFIC_CAR).transform.position.z > hit.z + 40f);
		float z = Car.position.z;
		Wait (10);
		Assert.True (Car.position.z > z);
	}

	[Fact]
	public void DecliningTheFreeLifeEndsTheGameAndSavesTheBestDistanceAndCoins()
	{
		Race (0);
		Crash ();
		int distance = int.Parse (TextOf ("txt_CurrentDistance"));
		// The label cuts the position to whole metres and may trail the car by up to 1.5 m, the
		// range asserted here.
		Assert.InRange (distance, Car.position.z - 1.5f, Car.position.z);
		Click ("btn_NoThanks");
		Assert.True (Shown ("img_Over"));
		Assert.Equal (distance.ToString (), TextOf ("txt_MaxDistance"));
		// Coins on the over screen are the distance times COINS_PER_METRE, cut to an int; the
		// score and the 1000 starting coins plus these coins are saved.
		Assert.Equal (((int)(distance * GameView.COINS_PER_METRE)).ToString (), TextOf ("txt_Coins"));
		PlayerManager saved = new PlayerManager ();
		Assert.Equal (distance, saved.player.score);
		Assert.Equal (1000 + (int)(distance * GameView.COINS_PER_METRE), saved.player.coins);
	}

	[Fact]
	public void AfterARunRestartReloadsPlayAndMenuOpensTheCarDisplay()
	{
		Race (0);
		Crash ();
		// Restart reloads Play with the car back at z 0; Menu loads the menu with the car display
		// open on BYD instead of the background.
		Click ("btn_NoThanks", "btn_Restart");
		Wait (1);
		Assert.True (Shown ("btn_Start") && !Shown ("img_Over"));
		Assert.Equal (0f, Car.position.z);
		Crash ();
		Click ("btn_NoThanks", "btn_ToMenu");
		Wait (1);
		Assert.Equal ("Menu", SceneManager.GetActiveScene ().name);
		Assert.True (Shown ("carContainer") && !Shown ("img_BG"));
		Assert.Equal ("BYD", TextOf ("txt_CarName"));
		Assert.Contains ("SDK ad point GameOver", output.ToString ());
		Assert.Contains ("SDK ad point GameStart", output.ToString ());
	}

	[Fact]
	public void PauseStopsTheRunAndShowsTheSoundAndResumeGoesOn()
	{
		Race (0);
		Click ("btn_Start");
		Wait (10);
		Click ("btn_Pause");
		// While sound is on, the pause label reads OFF; paused, the car holds its z for 10 frames.
		Assert.Equal ("OFF", TextOf ("txt_Sound"));
		float z = Car.position.z;
		Wait (10);
		Assert.Equal (z, Car.position.z);
		Click ("btn_Resume");
		Wait (10);
		Assert.True (Car.position.z > z);
	}

	[Fact]
	public void TheShadowStaysAboveTheCarFacingDownTurnedWithIt()
	{
		Race (0);
		// The car is turned to face +x before Start, so the checks below show the shadow turning
		// with it.
		Car.rotation = Quaternion.LookRotation (new Vector3 (1, 0, 0), Vector3.up);
		Click ("btn_Start");
		Wait (10);
		Transform shadow = Find<BlobShadowController> ("Shadow").transform;
		// The shadow sits at this fixed height above the car, faces straight down, and its up axis
		// follows the car's forward.
		Assert.Equal (0f, Vector3.Distance (Car.position + Vector3.up * 8.246965f, shadow.position), 3);
		Assert.Equal (0f, Vector3.Distance (-Vector3.up, shadow.forward), 3);
		Assert.Equal (0f, Vector3.Distance (Car.forward, shadow.rotation * Vector3.up), 3);
	}
}
