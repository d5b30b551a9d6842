/*
 * Checks the car and player rules directly on CarManager and PlayerManager, and reads each result
 * back through a new manager, which loads from the save folder.
 */
using Xunit;

public class RuleTests : GameTest
{
	[Fact]
	public void CarsWrapAroundBothWaysAndTheFirstNextPicksTheFirstCar()
	{
		CarManager cars = new CarManager ();
		// From a fresh manager, Next gives the first car and Last the third; from BYD, Last wraps
		// to BMW and Next wraps back.
		Assert.Equal ("BYD", cars.GetNextCar ().name);
		Assert.Equal ("BMW", cars.GetLastCar ().name);
		Assert.Equal ("BYD", cars.GetNextCar ().name);
		Assert.Equal ("BMW", new CarManager ().GetLastCar ().name);
	}

	[Fact]
	public void CoinsAreSpentOnlyWhenTheBalanceCoversThePrice()
	{
		PlayerManager player = Game.playerManager;
		// 1000 coins pay a price of exactly 1000; a price of 1 is then refused, and the balance
		// stays at 0.
		Assert.True (player.GetCoins (1000));
		Assert.False (player.GetCoins (1));
		Assert.Equal (0, player.player.coins);
		Assert.Equal (0, new PlayerManager ().player.coins);
	}

	[Fact]
	public void ACarStaysLockedUntilBoughtAndTheFirstIsAlwaysOpen()
	{
		CarManager cars = new CarManager ();
		Assert.True (cars.cars [1].Locked && cars.cars [2].Locked);
		// Locking car 0 does not hold, since it reads back open; unlocking car 1 and calling
		// SetActive(true) on car 2 are both saved.
		cars.cars [0].Locked = true;
		cars.cars [1].Locked = false;
		cars = new CarManager ();
		Assert.False (cars.cars [0].Locked || cars.cars [1].Locked);
		Assert.True (cars.cars [2].Locked);
		cars.cars [2].SetActive (true);
		Assert.False (new CarManager ().cars [2].Locked);
	}

	[Fact]
	public void OnlyABetterDistanceIsKept()
	{
		Game.playerManager.SetDistance (300);
		// A lower distance leaves the saved best of 300.
		Game.playerManager.SetDistance (200);
		Assert.Equal (300, Game.playerManager.player.score);
		Assert.Equal (300, new PlayerManager ().player.score);
	}
}
