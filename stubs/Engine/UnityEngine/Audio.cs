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
		float m_start;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public float time { get; set; }
		public bool isPlaying { get { return m_playing && (loop || Time.time - m_start < clip.length); } }

		public void Play() { m_playing = clip != null; m_start = Time.time; }
		public void Play(ulong delay) { Play(); }
		public void PlayDelayed(float delay) { Play(); }
		public void PlayOneShot(AudioClip c) { }
		public void PlayOneShot(AudioClip c, float volumeScale) { }
		public void Stop() { m_playing = false; }
		public void Pause() { m_playing = false; }
		public override string DumpInfo() { return isPlaying ? "playing " + clip.name : null; }
	}
}
