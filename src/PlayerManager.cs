/*
 * Tracks the player's coins and best distance, loading both from prefs on construction and saving
 * each change.
 */
using UnityEngine;

public class PlayerManager{
	public Player player; 
	public PlayerManager(){
		player = new Player ();
		Init ();
	}
	public void AddCoins(int num){
		player.coins += num;
		PreviewLabs.PlayerPrefs.SetInt ("Coins", player.coins);
	}
	public bool GetCoins(int num){
		// A short balance returns false and changes nothing; spending exactly the balance leaves
		// zero.
		if (num <= player.coins) {
			player.coins -= num;
			PreviewLabs.PlayerPrefs.SetInt ("Coins", player.coins);
			return true;
		}
		return false;
	}
    
    public void SetDistance(int num)
    {
        if (num > player.score)
        {
            PreviewLabs.PlayerPrefs.SetInt("Distance", num);
            player.score = num;
        }
    }
    public void Init()
    {
        // A first run starts at 1000 coins.
        player.coins = PreviewLabs.PlayerPrefs.GetInt("Coins", 1000);
        player.score = PreviewLabs.PlayerPrefs.GetInt("Distance", 0);
    }
}
