/*
 * Maps Select and Start to one joystick button and one keyboard key each, indexed by the enum's
 * value. Start creates one persistent object whose Update calls KeyboardGamepad.Step every frame.
 */
using UnityEngine;

/// <summary>
/// ゲームパッド/キーボードの物理ボタン入力.
/// </summary>
public class GamepadInput : MonoBehaviour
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
		// Select checks JoystickButton0 or Return, and Start checks JoystickButton7 or Escape;
		// either input counts.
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

	static GamepadInput instance = null;

	// 物理ボタンを毎フレーム見る常駐オブジェクトを作る(あれば何もしない).
	public static void Start()
	{
		// A second call returns at once, so only one object exists.
		if (instance != null)
		{
			return;
		}
		GameObject go = new GameObject("GamepadInput");
		Dorbetor.Scene.DontDestroyOnLoad(go);
		instance = go.AddComponent<GamepadInput>();
	}

	void Update()
	{
		KeyboardGamepad.Step();
	}
}
