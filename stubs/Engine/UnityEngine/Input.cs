// Stand-in for UnityEngine.Input (Unity is not served by any registry): reports nothing pressed and no
// touch unless a test or the host sets it: keys through Player.Key (Input.SetKey), the touch (mouse button 0
// and its position) through Player.Tap/Touch.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum DeviceOrientation
	{
		Unknown = 0,
		Portrait = 1,
		PortraitUpsideDown = 2,
		LandscapeLeft = 3,
		LandscapeRight = 4
	}

	public enum KeyCode
	{
		None = 0,
		Return = 13,
		Escape = 27,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		JoystickButton0 = 330,
		JoystickButton7 = 337
	}

	public static class Input
	{
		static HashSet<KeyCode> s_held = new HashSet<KeyCode>();
		static HashSet<KeyCode> s_down = new HashSet<KeyCode>();
		static HashSet<KeyCode> s_up = new HashSet<KeyCode>();
		internal static bool s_mouseUp;	// the touch was released (Player), until the next frame ends

		// Stand-in only: a test or the host presses/releases a key; GetKeyDown/GetKeyUp see it until the next frame ends.
		public static void SetKey(KeyCode key, bool pressed)
		{
			if (pressed && s_held.Add(key)) s_down.Add(key);
			if (!pressed && s_held.Remove(key)) s_up.Add(key);
		}

		internal static void EndFrame()
		{
			s_down.Clear();
			s_up.Clear();
			s_mouseUp = false;
		}

		internal static void Reset()
		{
			EndFrame();
			s_held.Clear();
		}

		public static Vector3 mousePosition { get; set; }
		public static DeviceOrientation deviceOrientation { get; set; } = DeviceOrientation.Portrait;
		public static bool anyKeyDown { get { return s_down.Count > 0; } }

		public static bool GetMouseButtonUp(int button) { return button == 0 && s_mouseUp; }
		public static bool GetKeyDown(KeyCode key) { return s_down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return s_up.Contains(key); }
	}
}
