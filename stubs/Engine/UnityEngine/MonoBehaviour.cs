// Stand-in for UnityEngine.MonoBehaviour (Unity is not served by any registry): script base with
// coroutines and Invoke, run by the stand-in's frame loop (Player).
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool m_awoken;
		internal bool m_started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Player.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			IEnumerator e = Player.CallMethod(this, methodName, value, true) as IEnumerator;
			return e != null ? Player.StartCoroutine(this, e, methodName) : null;
		}
		public void StopAllCoroutines() { Player.StopCoroutines(this, null, null); }

		public void Invoke(string methodName, float time) { Player.AddInvoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Player.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { Player.CancelInvoke(this, null); }
		public void CancelInvoke(string methodName) { Player.CancelInvoke(this, methodName); }
	}
}
