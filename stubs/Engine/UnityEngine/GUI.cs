// Stand-in for UnityEngine.GUI (immediate-mode GUI; Unity is not served by any registry): holds the
// color state; drawing does nothing.
namespace UnityEngine
{
	public static class GUI
	{
		public static Color color { get; set; } = Color.white;
		public static int depth { get; set; }

		public static void DrawTexture(Rect position, Texture image) { }
		public static void Label(Rect position, string text) { }
		public static bool Button(Rect position, string text) { return false; }
	}
}
