// Stand-in for UnityEngine.ParticleSystem (Unity is not served by any registry): holds play state only.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		bool m_playing;

		public bool isPlaying { get { return m_playing; } }
		public bool isStopped { get { return !m_playing; } }
		public bool loop { get; set; }
		public float duration { get; set; } = 1f;
		public float startDelay { get; set; }
		public float startSpeed { get; set; } = 1f;
		public float startSize { get; set; } = 1f;
		public float startLifetime { get; set; } = 1f;
		public Color startColor { get; set; } = Color.white;
		public float playbackSpeed { get; set; } = 1f;
		public bool playOnAwake { get; set; } = true;
		public bool enableEmission { get; set; } = true;
		public float time { get; set; }
		public int particleCount { get { return 0; } }

		public void Play() { m_playing = true; }
		public void Play(bool withChildren) { m_playing = true; }
		public void Stop() { m_playing = false; }
		public void Stop(bool withChildren) { m_playing = false; }
		public void Pause() { m_playing = false; }
		public void Clear() { }
		public void Clear(bool withChildren) { }
		public void Simulate(float t) { }
		public void Emit(int count) { }
		public bool IsAlive() { return m_playing; }
		public bool IsAlive(bool withChildren) { return m_playing; }
	}
}
