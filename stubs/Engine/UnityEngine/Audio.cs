// Stand-in for Unity's audio (Unity is not served by any registry): clips are named holders, sources
// hold their play state (no sound).
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; set; } = 1f;
	}

	public class AudioSource : Behaviour
	{
		bool m_playing;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool playOnAwake { get; set; } = true;
		public float time { get; set; }
		public bool isPlaying { get { return m_playing; } }

		public void Play() { m_playing = clip != null; }
		public void Play(ulong delay) { Play(); }
		public void PlayDelayed(float delay) { Play(); }
		public void PlayOneShot(AudioClip c) { }
		public void PlayOneShot(AudioClip c, float volumeScale) { }
		public void Stop() { m_playing = false; }
		public void Pause() { m_playing = false; }
		public override string DumpInfo() { return m_playing && clip != null ? "playing " + clip.name : null; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}
}
