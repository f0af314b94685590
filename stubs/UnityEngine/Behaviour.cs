// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		[SerializeField] bool m_Enabled = true;

		// Turning a behaviour on or off on an active object calls its OnEnable or OnDisable
		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value) return;
				m_Enabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (!ReferenceEquals(mb, null) && !_destroyed) Lifecycle.RefreshBehaviour(mb);
			}
		}

		public bool isActiveAndEnabled { get { return m_Enabled && _gameObject != null && _gameObject.activeInHierarchy; } }
	}
}
