using UnityEngine;

/// <summary>
/// The car's view: drives forward at MaxSpeed, in km/h, while the game runs, and raises Collider with
/// the object that it hits. The presenter added in Awake does the rest.
/// </summary>
public class CarView : MonoBehaviour {
	public float MaxSpeed;

	public event MenuView.ViewDelegate myClick;

	void Awake () {
		gameObject.AddComponent<CarViewPresenter> ();
	}

	void Update () {
		GameManager gameManager = StartGame.instance.gameManager;
		if (gameManager.start && gameManager.GameState == GameState.NORMAL) {
			transform.position = transform.position + transform.forward * (MaxSpeed / 3.6f * Time.deltaTime);
		}
	}

	void OnCollisionEnter(Collision collision){
		if (myClick != null) {
			myClick (ViewEvent.Collider, collision.gameObject);
		}
	}
}
