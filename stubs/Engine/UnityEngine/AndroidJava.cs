// Stand-in for UnityEngine.AndroidJavaClass/AndroidJavaObject (Unity is not served by any registry):
// there is no Java here; calls do nothing and return defaults (a blank object where an object is asked),
// or the answer set in Answers (stand-in only: the device's reply to a method name, for host and tests);
// Calls (stand-in only) keeps each void call made, as "method(arg,...)".
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public static readonly Dictionary<string, object> Answers = new Dictionary<string, object>();
		public static readonly List<string> Calls = new List<string>();

		public AndroidJavaObject(string className, params object[] args) { }

		static T Answer<T>(string methodName)
		{
			object v;
			if (Answers.TryGetValue(methodName, out v)) return (T)v;
			if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(methodName);
			return default(T);
		}

		public void Call(string methodName, params object[] args) { Calls.Add(methodName + "(" + string.Join(",", args) + ")"); }
		public T Call<T>(string methodName, params object[] args) { return Answer<T>(methodName); }
		public void CallStatic(string methodName, params object[] args) { }
		public T CallStatic<T>(string methodName, params object[] args) { return Answer<T>(methodName); }
		public T Get<T>(string fieldName) { return default(T); }
		public T GetStatic<T>(string fieldName) { return default(T); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
