// Stand-in for UnityEngine.Behaviour (Unity is not served by any registry): a component that can be enabled;
// enabling/disabling an active one calls OnEnable/OnDisable.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		internal bool m_enabled = true;

		public bool enabled
		{
			get { return m_enabled; }
			set { Player.SetEnabled(this, value); }
		}
		public bool isActiveAndEnabled { get { return m_enabled && m_gameObject != null && m_gameObject.activeInHierarchy; } }
	}
}
