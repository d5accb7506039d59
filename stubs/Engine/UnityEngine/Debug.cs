// Stand-in for UnityEngine.Debug (Unity is not served by any registry): logs to stdout.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
		public static void Log(object message, Object context) { Log(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		public static void LogError(object message, Object context) { LogError(message); }
	}
}
