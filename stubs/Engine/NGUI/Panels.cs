// Stand-in for NGUI's UIPanel, UIRoot and UIScrollView: state only (alpha, depth, clip region,
// pixel size); nothing is drawn or scrolled.
using UnityEngine;

public class UIPanel : UIRect
{
	float mAlpha = 1f;
	public int depth;
	public Vector4 baseClipRegion = new Vector4(0f, 0f, 300f, 200f);

	public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }

	public override string DumpInfo() { return mAlpha < 1f ? "alpha=" + mAlpha.ToString("0.##") : null; }
}

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 720;

	// NGUI: how many virtual pixels one screen pixel is (fixed-size root).
	public float pixelSizeAdjustment
	{
		get { return Screen.height > 0 ? (float)manualHeight / Screen.height : 1f; }
	}
}

public class UIScrollView : MonoBehaviour
{
	public UIPanel panel { get { return GetComponent<UIPanel>(); } }

	public void ResetPosition() { }

	// The game's NGUI copy adds this variant of ResetPosition.
	public void ResetPositionHack() { ResetPosition(); }
}
