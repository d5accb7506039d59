// Stand-in for UnityEngine.NavMeshAgent (Unity is not served by any registry): holds its settings; no path finding.
namespace UnityEngine
{
	public class NavMeshAgent : Behaviour
	{
		bool m_stopped;

		public float speed { get; set; } = 3.5f;
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		public Vector3 velocity { get; set; }

		public void Stop() { m_stopped = true; }
		public void Resume() { m_stopped = false; }
	}
}
