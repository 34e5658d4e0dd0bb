// Stand-ins for UnityEngine's audio: nothing is heard here, the state is kept.
namespace UnityEngine
{
	public static class AudioListener
	{
		public static float volume = 1f;
	}

	/// <summary>
	/// A named placeholder for a sound asset.
	/// </summary>
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
		}
	}
}
