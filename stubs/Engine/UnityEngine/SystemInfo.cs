// Stand-in for UnityEngine.SystemInfo (Unity is not served by any registry): this machine's facts.
using System;

namespace UnityEngine
{
	public static class SystemInfo
	{
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
		public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
	}
}
