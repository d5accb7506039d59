// Stand-in for Unity's coroutine types (Unity is not served by any registry): what a coroutine may yield;
// Player's frame loop resumes it (next frame, after the seconds, at the end of the frame, when done).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal float m_seconds;
		public WaitForSeconds(float seconds) { m_seconds = seconds; }
	}

	public class WaitForEndOfFrame : YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_owner;
		internal string m_methodName;
		internal IEnumerator m_routine;
		internal Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
		internal object m_wait;
		internal float m_waitUntil;
		internal bool m_done;
		internal int m_lastFrame;
	}
}
