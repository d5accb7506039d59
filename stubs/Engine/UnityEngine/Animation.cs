// Stand-in for Unity's Animation/Animator (Unity is not served by any registry): they hold clip names,
// the playing clip (its time runs with the frame clock) and parameters; nothing moves.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode
	{
		Loop = 2,
		PingPong = 4,
		Default = 0,
		ClampForever = 8
	}

	public enum PlayMode
	{
		StopSameLayer = 0
	}

	public class AnimationClip : Object
	{
		public float length { get; set; } = 1f;
		public WrapMode wrapMode { get; set; }
	}

	public class AnimationState
	{
		public string name { get; set; }
		public AnimationClip clip { get; set; }
		internal float m_start;

		// the state's time runs with the frame clock from Play (0) at its speed
		public float time
		{
			get { return (Time.time - m_start) * speed; }
			set { m_start = Time.time - (speed != 0f ? value / speed : 0f); }
		}
		public float normalizedTime { get { return time / length; } set { time = value * length; } }
		public float speed { get; set; } = 1f;
		public float length { get { return clip != null ? clip.length : 1f; } }
		public float weight { get; set; }
		public bool enabled { get; set; }
		public WrapMode wrapMode { get; set; }
		public int layer { get; set; }
	}

	public class Animation : Behaviour, IEnumerable
	{
		Dictionary<string, AnimationState> m_states = new Dictionary<string, AnimationState>();
		string m_playing;

		public AnimationClip clip { get; set; }
		public bool playAutomatically { get; set; } = true;
		public WrapMode wrapMode { get; set; }
		// a clip that does not loop stops playing once its length has run
		public bool isPlaying { get { return m_playing != null && Running(m_playing); } }

		bool Running(string name)
		{
			AnimationState s = this[name];
			WrapMode w = s.wrapMode != WrapMode.Default ? s.wrapMode : (wrapMode != WrapMode.Default ? wrapMode : s.clip.wrapMode);
			return w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever || s.time < s.length;
		}

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				// Unlike Unity, whose indexer gives null for an unknown clip, this stub makes a
				// state with a new blank clip for any name, so Play with a non-null name always
				// returns true.
				if (!m_states.TryGetValue(name, out s))
				{
					AnimationClip c = new AnimationClip();
					c.name = name;
					s = new AnimationState { name = name, clip = c };
					m_states[name] = s;
				}
				return s;
			}
		}

		public bool Play() { return Play(clip != null ? clip.name : null); }
		public bool Play(string name) { return Play(name, PlayMode.StopSameLayer); }
		public bool Play(string name, PlayMode mode)
		{
			if (name == null) return false;
			this[name].time = 0f;
			m_playing = name;
			return true;
		}
		/// <summary>
		/// Crossfades switch clips at once in this stub; Unity blends over fadeLength.
		/// </summary>
		public void CrossFade(string name) { Play(name); }
		public void CrossFade(string name, float fadeLength) { Play(name); }
		public void CrossFade(string name, float fadeLength, PlayMode mode) { Play(name); }
		public AnimationState CrossFadeQueued(string name) { Play(name); return this[name]; }
		public void Stop() { m_playing = null; }
		public void Stop(string name) { if (m_playing == name) m_playing = null; }
		public bool IsPlaying(string name) { return m_playing == name && Running(name); }
		public void Sample() { }
		public void Rewind() { foreach (AnimationState st in m_states.Values) st.time = 0f; }
		public IEnumerator GetEnumerator() { return new List<AnimationState>(m_states.Values).GetEnumerator(); }
		public override string DumpInfo() { return isPlaying ? "anim " + m_playing : null; }
	}

	public struct AnimatorStateInfo
	{
		public int nameHash;
		public float normalizedTime;
		public float length;
		public bool IsName(string name) { return nameHash == Animator.StringToHash(name); }
	}

	public struct AnimatorTransitionInfo
	{
		public int nameHash;
		public float normalizedTime;
		public bool IsName(string name) { return nameHash == Animator.StringToHash(name); }
	}

	public struct AnimatorClipInfo
	{
		public AnimationClip clip;
		public float weight;
	}

	public class Animator : Behaviour
	{
		Dictionary<string, float> m_params = new Dictionary<string, float>();
		string m_state;

		public float speed { get; set; } = 1f;
		public bool applyRootMotion { get; set; }
		public Vector3 deltaPosition { get { return Vector3.zero; } }
		public int layerCount { get { return 1; } }

		public static int StringToHash(string name) { return name == null ? 0 : name.GetHashCode(); }
		public void Play(string state) { m_state = state; }
		public void Play(string state, int layer) { m_state = state; }
		/// <summary>
		/// Layer and normalizedTime are ignored in this stub, unlike Unity.
		/// </summary>
		public void Play(string state, int layer, float normalizedTime) { m_state = state; }
		public void CrossFade(string state, float duration) { m_state = state; }
		public void SetBool(string name, bool v) { m_params[name] = v ? 1f : 0f; }
		public void SetFloat(string name, float v) { m_params[name] = v; }
		public float GetFloat(string name) { float v; return m_params.TryGetValue(name, out v) ? v : 0f; }
		public void SetInteger(string name, int v) { m_params[name] = v; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
		{
			AnimatorStateInfo i = new AnimatorStateInfo();
			i.nameHash = StringToHash(m_state);
			// This value is fixed at 1 in this stub, whereas Unity reports the state's real
			// progress.
			i.normalizedTime = 1f;
			return i;
		}
		public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layer) { return new AnimatorTransitionInfo(); }
		public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layer)
		{
			AnimatorClipInfo i = new AnimatorClipInfo();
			i.clip = new AnimationClip();
			i.clip.name = m_state ?? "";
			i.weight = 1f;
			return new AnimatorClipInfo[] { i };
		}
		public override string DumpInfo() { return m_state != null ? "state " + m_state : null; }
	}
}
