// Stand-in for NGUI's UIEventListener: a component that forwards the press messages a tap sends
// to its onPress delegate.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void BoolDelegate(GameObject go, bool state);

	public BoolDelegate onPress;

	void OnPress(bool isPressed)
	{
		if (onPress != null) onPress(gameObject, isPressed);
	}

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}
