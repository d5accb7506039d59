// Stand-in for Unity's renderers (Unity is not served by any registry): they hold enabled, material(s),
// sorting and color state; nothing is drawn.
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material m_material;
		Material[] m_materials;

		public bool enabled { get; set; } = true;
		public Material material
		{
			get
			{
				if (m_material == null) m_material = new Material((Shader)null);
				return m_material;
			}
			set { m_material = value; }
		}
		public bool useLightProbes { get; set; }
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}
}
