// Stand-in for NGUI's EventDelegate: a callback (or target + method name) held in lists such as
// UIButton.onClick and UITweener.onFinished; Execute runs them, one-shot ones are removed.
using System.Collections.Generic;
using System.Reflection;

public class EventDelegate
{
	public delegate void Callback();

	public bool oneShot;
	UnityEngine.MonoBehaviour mTarget;
	string mMethodName;
	Callback mCallback;

	public EventDelegate() { }
	public EventDelegate(Callback call) { Set(call); }
	public EventDelegate(UnityEngine.MonoBehaviour target, string methodName) { Set(target, methodName); }

	public UnityEngine.MonoBehaviour target { get { return mTarget; } }
	public string methodName { get { return mMethodName; } }

	public void Set(Callback call)
	{
		mCallback = call;
		mTarget = call != null ? call.Target as UnityEngine.MonoBehaviour : null;
		mMethodName = call != null ? call.Method.Name : null;
	}

	public void Set(UnityEngine.MonoBehaviour target, string methodName)
	{
		mTarget = target;
		mMethodName = methodName;
		mCallback = null;
	}

	public bool Execute()
	{
		if (mCallback == null && mTarget != null && !string.IsNullOrEmpty(mMethodName))
		{
			// This stub finds only a method that takes no arguments; NGUI's EventDelegate can also
			// call methods with parameters that it holds.
			MethodInfo mi = mTarget.GetType().GetMethod(mMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (mi != null) mCallback = (Callback)System.Delegate.CreateDelegate(typeof(Callback), mTarget, mi);
		}
		if (mCallback == null) return false;
		mCallback();
		return true;
	}

	public override bool Equals(object obj)
	{
		EventDelegate o = obj as EventDelegate;
		if (o == null) return false;
		if (mCallback != null && o.mCallback != null) return mCallback.Equals(o.mCallback);
		return mTarget == o.mTarget && mMethodName == o.mMethodName;
	}

	public override int GetHashCode() { return mMethodName == null ? 0 : mMethodName.GetHashCode(); }

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		for (int i = 0; i < list.Count; )
		{
			EventDelegate del = list[i];
			if (del != null)
			{
				del.Execute();
				if (i >= list.Count) break;
				if (list[i] != del) continue;
				if (del.oneShot) { list.RemoveAt(i); continue; }
			}
			++i;
		}
	}

	public static EventDelegate Set(List<EventDelegate> list, Callback callback)
	{
		EventDelegate del = new EventDelegate(callback);
		Set(list, del);
		return del;
	}

	public static void Set(List<EventDelegate> list, EventDelegate del)
	{
		if (list == null) return;
		list.Clear();
		list.Add(del);
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }

	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		EventDelegate del = new EventDelegate(callback);
		Add(list, del, oneShot);
		return del;
	}

	public static void Add(List<EventDelegate> list, EventDelegate ev) { Add(list, ev, ev.oneShot); }

	public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
	{
		if (list == null || list.Contains(ev)) return;
		ev.oneShot = oneShot;
		list.Add(ev);
	}

	public static bool Remove(List<EventDelegate> list, Callback callback)
	{
		return list != null && list.Remove(new EventDelegate(callback));
	}
}
