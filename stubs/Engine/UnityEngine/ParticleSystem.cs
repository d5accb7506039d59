// Stand-in for UnityEngine.ParticleSystem (Unity is not served by any registry): holds play state only.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		bool m_playing;

		public bool isPlaying { get { return m_playing; } }
		public bool loop { get; set; }
		public float duration { get; set; } = 1f;
		public float startDelay { get; set; }
		public float time { get; set; }

		public void Play() { m_playing = true; }
		public void Play(bool withChildren) { m_playing = true; }
		public void Stop() { m_playing = false; }
		public void Stop(bool withChildren) { m_playing = false; }
		public void Pause() { m_playing = false; }
		public void Clear() { }
		public void Clear(bool withChildren) { }
	}
}
