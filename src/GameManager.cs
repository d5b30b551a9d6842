/*
 * Holds game-over and state flags and spawns the player's selected car; the other hooks have empty
 * bodies.
 */
using UnityEngine;

public class GameManager{
    public bool bGameOver;
    public bool start;
	private GameState gameState;
	public GameState GameState {
		get {
			return gameState;
		}
		set {
			gameState = value; 
		}
	}
	public void LoadMaps(){
    }
	public GameObject LoadCars(){
		GameObject spawnPoint = GameObject.Find ("SpawnPoint").gameObject;
		Car car = StartGame.instance.playerManager.player.car;
		// The prefab name is Car plus the selected car's id, e.g. Car1, and it is placed at the
		// SpawnPoint object's position and rotation.
		GameObject prefab = GameObject.Instantiate(ResManager.Instance.LoadPrefab("Car"+car.id)) as GameObject;
        prefab.transform.position = spawnPoint.transform.position;
        prefab.transform.rotation = spawnPoint.transform.rotation;
		return prefab;
	}
	public void LoadPlayer(){

	}
	public void GameUpdate(){

	}

	public void GameOver(){

	}
}
