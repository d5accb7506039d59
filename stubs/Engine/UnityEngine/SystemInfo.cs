// Stand-in for UnityEngine.SystemInfo (Unity is not served by any registry): this machine's facts.
using System;

namespace UnityEngine
{
	public static class SystemInfo
	{
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
		public static string deviceModel { get { return "PC"; } }
		public static string deviceName { get { return Environment.MachineName; } }
		public static string deviceUniqueIdentifier { get { return "00000000000000000000000000000000"; } }
		public static int systemMemorySize { get { return 4096; } }
	}
}
