// Stand-in for UnityEngine.Screen (Unity is not served by any registry): a fixed portrait phone screen.
namespace UnityEngine
{
	public enum ScreenOrientation
	{
		Portrait = 1
	}

	public static class Screen
	{
		public static int width { get; set; } = 640;
		public static int height { get; set; } = 1136;
		public static float dpi { get { return 326f; } }
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
	}
}
