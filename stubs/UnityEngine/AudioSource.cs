// Stand-in for Unity's AudioSource: there is no sound here, so Play and PlayOneShot print the clip's
// name unless muted.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool mute;
		public bool loop;
		public AudioClip clip;

		public void Play()
		{
			PlayOneShot (clip);
		}

		public void PlayOneShot(AudioClip clip)
		{
			if (!mute) {
				Debug.Log ("sound " + clip.name);
			}
		}
	}
}
