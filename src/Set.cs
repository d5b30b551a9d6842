/*
 * Persists a mute flag; setting it also updates the sound manager and plays the BGM track.
 */
using UnityEngine;

public class Set{
	public const string STR_MUTE = "Mute";
	public bool Mute {
		get {
			return PreviewLabs.PlayerPrefs.GetBool(STR_MUTE);
		}
		set {
			PreviewLabs.PlayerPrefs.SetBool(STR_MUTE, value);
			SoundManager.Instance.Mute = value;
			SoundManager.Instance.PlayBGM ("BGM");
		}
	}
    public bool isFirst;
}
