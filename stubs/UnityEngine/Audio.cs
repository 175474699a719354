// Stand-in for the Unity engine: sounds. Nothing is heard; a source plays for its clip's length (a looping one until stopped).
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length = 1f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public bool playOnAwake = true;
		float playing = -1f;

		public bool isPlaying
		{
			get { return playing >= 0 && (loop || clip == null || Time.realtime - playing < clip.length); }
		}

		public void Play() { playing = Time.realtime; }
		public void Stop() { playing = -1f; }

		/// <summary>A one-shot sound does not change what the source itself plays.</summary>
		public void PlayOneShot(AudioClip clip) { }
	}
}
