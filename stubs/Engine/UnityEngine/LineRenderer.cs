// Stand-in for UnityEngine.LineRenderer (Unity is not served by any registry): holds its points and widths.
namespace UnityEngine
{
	public class LineRenderer : Renderer
	{
		Vector3[] m_points = new Vector3[0];

		public bool useWorldSpace { get; set; } = true;
		public int positionCount
		{
			get { return m_points.Length; }
			set { System.Array.Resize(ref m_points, value); }
		}
		public void SetVertexCount(int count) { positionCount = count; }
		public void SetPosition(int index, Vector3 p) { m_points[index] = p; }
		public Vector3 GetPosition(int index) { return m_points[index]; }
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
		public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
		public float startWidth { get; set; } = 1f;
		public float endWidth { get; set; } = 1f;
		public Color startColor { get; set; } = Color.white;
		public Color endColor { get; set; } = Color.white;
	}
}
