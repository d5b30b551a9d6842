using UnityEngine;

/// <summary>
/// Plain data for the player: coins, the best distance as score, and the car chosen for the race.
/// </summary>
public class Player {
	public int coins;
	public int score;
	public Car car;
}
