/*
 * Plain data pairing a distance count with a coin count.
 */
using UnityEngine;

public class GameOverArgs {
	public int distances;
	public int coins;
}
