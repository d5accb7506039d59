// Stand-in for NGUI's UIButtonColor, UIButton and UIButtonScale: a button's colors and state are
// applied to the target widget at once (no color tween); UIButton.OnClick (sent by a tap) runs onClick.
using System.Collections.Generic;
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public enum State { Normal, Hover, Pressed, Disabled }

	public GameObject tweenTarget;
	public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
	public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
	public Color disabledColor = Color.grey;
	public float duration = 0.2f;

	protected Color mDefaultColor = Color.white;
	protected State mState = State.Normal;
	bool mInitDone;

	// NGUI: the default color is the target widget's color when the button first looks at it.
	public Color defaultColor { get { Init(); return mDefaultColor; } set { Init(); mDefaultColor = value; } }
	public State state { get { return mState; } set { SetState(value, false); } }

	public virtual bool isEnabled { get { return enabled; } set { enabled = value; } }

	public virtual void SetState(State state, bool instant)
	{
		mState = state;
		UpdateColor(instant);
	}

	UIWidget Target()
	{
		return (tweenTarget != null ? tweenTarget : gameObject).GetComponent<UIWidget>();
	}

	void Init()
	{
		if (mInitDone) return;
		mInitDone = true;
		UIWidget w = Target();
		if (w != null) mDefaultColor = w.color;
	}

	public void UpdateColor(bool instant)
	{
		Init();
		UIWidget w = Target();
		if (w == null) return;
		switch (mState)
		{
			case State.Hover: w.color = hover; break;
			case State.Pressed: w.color = pressed; break;
			case State.Disabled: w.color = disabledColor; break;
			default: w.color = mDefaultColor; break;
		}
	}
}

public class UIButton : UIButtonColor
{
	public static UIButton current;

	public List<EventDelegate> onClick = new List<EventDelegate>();
	string mNormalSprite;

	// The sprite the target UISprite shows in the normal state.
	public string normalSprite
	{
		get { return mNormalSprite; }
		set
		{
			mNormalSprite = value;
			UISprite sp = (tweenTarget != null ? tweenTarget : gameObject).GetComponent<UISprite>();
			if (sp != null && mState == State.Normal) sp.spriteName = value;
		}
	}

	// NGUI: a button is enabled while the component and its collider are.
	public override bool isEnabled
	{
		get
		{
			if (!enabled) return false;
			Collider col = GetComponent<Collider>();
			return col == null || col.enabled;
		}
		set
		{
			if (isEnabled == value) return;
			Collider col = GetComponent<Collider>();
			if (col != null) col.enabled = value;
			else enabled = value;
			SetState(value ? State.Normal : State.Disabled, false);
		}
	}

	protected virtual void OnClick()
	{
		if (current == null && isEnabled)
		{
			current = this;
			EventDelegate.Execute(onClick);
			current = null;
		}
	}

	public override string DumpInfo() { return isEnabled ? null : "disabled"; }
}

public class UIButtonScale : MonoBehaviour
{
	public Transform tweenTarget;
	public Vector3 hover = new Vector3(1.1f, 1.1f, 1.1f);
	public Vector3 pressed = new Vector3(1.05f, 1.05f, 1.05f);
	public float duration = 0.2f;
}
