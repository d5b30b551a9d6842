/*
 * Sets the game up once: the first instance creates the car, player, settings and game managers,
 * survives scene loads, and loads scene 1.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class StartGame : MonoBehaviour {
	public static StartGame instance;
	[HideInInspector]public CarManager carManager;
	[HideInInspector]public PlayerManager playerManager;
	[HideInInspector]public SetManager setManager;
	[HideInInspector]public GameManager gameManager;
	public Dictionary<string, MonoBehaviour> viewDic = new Dictionary<string, MonoBehaviour> ();
    public GameInterfaceSon gameInterfaceSon = new GameInterfaceSon();
    public bool isCoins = true; 
    void Awake(){
		// A second instance skips all setup, so the first instance's managers and their state stay
		// in use.
		if (instance == null) {
            // Keeps the screen awake for the whole session.
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            instance = this;
			carManager = new CarManager ();
			playerManager = new PlayerManager ();
			setManager = new SetManager ();
            gameManager = new GameManager();
			DontDestroyOnLoad (gameObject);
            GameManagerA.SetPackage("com.driving.car.in.city.wl");
            gameInterfaceSon.SetInterface(gameInterfaceSon);
            
            SceneManager.LoadScene(1);
        }
	}
}
