// Stand-in for NGUI's UIProgressBar and UISlider: hold a 0..1 value and run onChange when it changes; a
// drag on a slider moves its value along its width (its widget's, else 100 px).
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	public static UIProgressBar current;

	public List<EventDelegate> onChange = new List<EventDelegate>();
	float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (mValue == v) return;
			mValue = v;
			if (current == null)
			{
				current = this;
				EventDelegate.Execute(onChange);
				current = null;
			}
		}
	}

	public override string DumpInfo() { return "value=" + mValue.ToString("0.##"); }
}

public class UISlider : UIProgressBar
{
	void OnDrag(Vector2 delta)
	{
		UIWidget w = GetComponent<UIWidget>();
		value += delta.x / (w != null ? w.width : 100f);
	}
}
