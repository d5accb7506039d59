// Stand-in for UnityEngine.NavMeshAgent (Unity is not served by any registry): holds its destination; no path finding.
namespace UnityEngine
{
	public class NavMeshAgent : Behaviour
	{
		Vector3 m_destination;

		public float speed { get; set; } = 3.5f;
		public float angularSpeed { get; set; } = 120f;
		public float acceleration { get; set; } = 8f;
		public float stoppingDistance { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		public bool updatePosition { get; set; } = true;
		public bool updateRotation { get; set; } = true;
		public bool isStopped { get; set; }
		public Vector3 velocity { get; set; }
		public Vector3 destination { get { return m_destination; } set { SetDestination(value); } }
		public float remainingDistance { get { return Vector3.Distance(transform.position, m_destination); } }
		public bool hasPath { get { return false; } }
		public bool pathPending { get { return false; } }

		public bool SetDestination(Vector3 target) { m_destination = target; return true; }
		public void Stop() { isStopped = true; }
		public void Resume() { isStopped = false; }
		public void ResetPath() { m_destination = transform.position; }
		public bool Warp(Vector3 p) { transform.position = p; return true; }
		public void Move(Vector3 offset) { transform.position += offset; }
	}
}
