// Stand-in for UnityEngine.Time (Unity is not served by any registry): a fixed frame step; the clock
// advances per frame run by Player (realtimeSinceStartup too, unaffected by timeScale).
namespace UnityEngine
{
	public static class Time
	{
		public const float FrameStep = 1f / 30f;

		internal static float s_time;
		internal static float s_realtime;
		internal static int s_frameCount;

		public static float timeScale { get; set; } = 1f;
		public static float deltaTime { get { return FrameStep * timeScale; } }
		public static float time { get { return s_time; } }
		public static float realtimeSinceStartup { get { return s_realtime; } }
		public static int frameCount { get { return s_frameCount; } }

		internal static void Advance()
		{
			s_time += deltaTime;
			s_realtime += FrameStep;
			s_frameCount++;
		}
	}
}
