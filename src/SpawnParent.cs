using UnityEngine;

/// <summary>
/// Puts traffic cars from the pool ahead of the player's car, in its lane: one at the start of a run,
/// then the next whenever none is ahead while the game runs.
/// </summary>
public class SpawnParent : MonoBehaviour {
	/// <summary>
	/// Metres between the player's car and a new traffic car.
	/// </summary>
	public const float SPAWN_DISTANCE = 50f;
	[HideInInspector]
	public GameObject play;
	private GameObject current;

	void Update () {
		GameManager gameManager = StartGame.instance.gameManager;
		if (gameManager.start && gameManager.GameState == GameState.NORMAL && !Ahead ()) {
			PoolManager.Instance.HideObject (current);
			SpawnCar ();
		}
	}

	bool Ahead(){
		return current && current.activeSelf && Vector3.Dot (current.transform.position - play.transform.position, play.transform.forward) > 0;
	}

	public void SpawnCar(){
		current = PoolManager.Instance.GetObject ();
		current.transform.position = play.transform.position + play.transform.forward * SPAWN_DISTANCE;
		current.transform.rotation = play.transform.rotation;
	}
}
