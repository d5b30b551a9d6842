using UnityEngine;

/// <summary>
/// Music and click sounds, made on first use and kept across scenes. It starts with the saved "Mute"
/// flag and the "BGM" music.
/// </summary>
public class SoundManager : MonoBehaviour {
	private static SoundManager instance;
	public static SoundManager Instance {
		get {
			if (instance == null) {
				GameObject go = new GameObject ("SoundManager");
				DontDestroyOnLoad (go);
				instance = go.AddComponent<SoundManager> ();
			}
			return instance;
		}
	}
	private AudioSource music;
	private AudioSource effects;

	void Awake () {
		music = gameObject.AddComponent<AudioSource> ();
		music.loop = true;
		effects = gameObject.AddComponent<AudioSource> ();
		Mute = PreviewLabs.PlayerPrefs.GetBool (Set.STR_MUTE);
		PlayBGM ("BGM");
	}
	public bool Mute {
		get {
			return music.mute;
		}
		set {
			music.mute = value;
			effects.mute = value;
		}
	}
	public void PlayAudio(string name){
		effects.PlayOneShot (Resources.Load<AudioClip> (name));
	}
	public void PlayBGM(string name){
		music.clip = Resources.Load<AudioClip> (name);
		music.Play ();
	}
}
