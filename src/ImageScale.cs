using UnityEngine;

/// <summary>
/// While enabled, scales its object up and down a little each frame, so that the button pulses.
/// </summary>
public class ImageScale : MonoBehaviour {
	public const float AMOUNT = 0.1f;
	public const float SPEED = 5f;
	private float timer;

	void Update () {
		timer += Time.deltaTime;
		transform.localScale = Vector3.one * (1f + AMOUNT * (float)System.Math.Sin (timer * SPEED));
	}
}
