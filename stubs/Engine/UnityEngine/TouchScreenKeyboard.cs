// Stand-in for UnityEngine.TouchScreenKeyboard (Unity is not served by any registry): no soft keyboard here.
namespace UnityEngine
{
	public enum TouchScreenKeyboardType
	{
		Default = 0
	}

	public class TouchScreenKeyboard
	{
		public static bool isSupported { get { return false; } }
		public static bool visible { get { return false; } }

		public string text { get; set; } = "";
		public bool active { get; set; }
		/// <summary>
		/// Always true, so the opening text comes back at once. Unity stays false until the user
		/// closes the keyboard.
		/// </summary>
		public bool done { get { return true; } }
		public bool wasCanceled { get { return false; } }

		public static TouchScreenKeyboard Open(string text) { return Open(text, TouchScreenKeyboardType.Default, true, false); }
		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType type, bool autocorrection, bool multiline)
		{
			TouchScreenKeyboard k = new TouchScreenKeyboard();
			k.text = text;
			return k;
		}
	}
}
