using UnityEngine;

/// <summary>
/// ゲームパッド/キーボードの物理ボタン入力.
/// </summary>
public static class GamepadInput
{
	public enum KeyCode
	{
		Select,
		Start,
	}

	private static UnityEngine.KeyCode[] mPadKeys = { UnityEngine.KeyCode.JoystickButton0, UnityEngine.KeyCode.JoystickButton7 };
	private static UnityEngine.KeyCode[] mBoardKeys = { UnityEngine.KeyCode.Return, UnityEngine.KeyCode.Escape };

	public static bool GetKeyDown(KeyCode key)
	{
		return Input.GetKeyDown(mPadKeys[(int)key]) || Input.GetKeyDown(mBoardKeys[(int)key]);
	}

	public static bool GetKeyUp(KeyCode key)
	{
		return Input.GetKeyUp(mPadKeys[(int)key]) || Input.GetKeyUp(mBoardKeys[(int)key]);
	}

	public static bool hasAnyInputDown
	{
		get
		{
			return Input.anyKeyDown;
		}
	}
}
