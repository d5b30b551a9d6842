using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The traffic cars of the current Play scene: a hidden one is handed out again before a new one is
/// made.
/// </summary>
public class PoolManager : MonoBehaviour {
	public const string TRAFFIC_CAR = "TrafficCar";
	private static PoolManager instance;
	public static PoolManager Instance {
		get {
			if (instance == null) {
				instance = new GameObject ("PoolManager").AddComponent<PoolManager> ();
			}
			return instance;
		}
	}
	private List<GameObject> pool = new List<GameObject> ();

	public GameObject GetObject(){
		foreach (GameObject go in pool) {
			if (!go.activeSelf) {
				go.SetActive (true);
				return go;
			}
		}
		GameObject car = Instantiate (ResManager.Instance.LoadPrefab (TRAFFIC_CAR)) as GameObject;
		pool.Add (car);
		return car;
	}
	/// <summary>
	/// Hides go back into the pool; null, as before the first free-life window, is passed over.
	/// </summary>
	public void HideObject(GameObject go){
		if (go) {
			go.SetActive (false);
		}
	}
	public void EveryOneEnabled(bool b){
		foreach (GameObject go in pool) {
			go.SetActive (b);
		}
	}
}
