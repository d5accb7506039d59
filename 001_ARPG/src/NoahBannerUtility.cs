/*
 * Places and toggles a Noah banner. enableBanner only arms it. updateBanner shows it once, at a
 * spot computed from the pivot, the banner size and OffsetPos. disableBanner closes it if it is
 * shown. m_isShow keeps updateBanner from showing it again until disableBanner resets the flag.
 */
using UnityEngine;
using NoahUnity;

/// <summary>
/// Noahのお知らせバナーの表示位置と表示切り替え.
/// </summary>
public class NoahBannerUtility
{
	// 画面のどこを基準に置くか.
	public enum PivotAlignment
	{
		TopLeft,
		TopCenter,
		TopRight,
		BottomLeft,
		BottomCenter,
		BottomRight,
	}

	public Noah.BannerSize BannerType = Noah.BannerSize._320x250;
	public Noah.BannerEffect BannerEffect = Noah.BannerEffect.NONE;
	public PivotAlignment Pivot = PivotAlignment.BottomCenter;
	public Vector2 OffsetPos = Vector2.zero;

	private bool m_isEnable = false;
	private bool m_isShow = false;

	public void enableBanner()
	{
		m_isEnable = true;
	}

	public void disableBanner()
	{
		m_isEnable = false;
		if (m_isShow)
		{
			Noah.Instance.CloseBanner();
			m_isShow = false;
		}
	}

	// 有効になっていて出ていなければ出す.
	public void updateBanner()
	{
		if (!m_isEnable || m_isShow)
		{
			return;
		}
		Vector2 size = Noah.Instance.GetBannerSize(BannerType);
		// Centered by default; left pivots use x 0 and right pivots the screen width minus the
		// banner width. Example: screen width 1080 and banner width 320 give x 380.
		float x = (Screen.width - size.x) * 0.5f;
		float y = 0.0f;
		switch (Pivot)
		{
			case PivotAlignment.TopLeft:
			case PivotAlignment.BottomLeft:
				x = 0.0f;
				break;
			case PivotAlignment.TopRight:
			case PivotAlignment.BottomRight:
				x = Screen.width - size.x;
				break;
		}
		if (Pivot == PivotAlignment.BottomLeft || Pivot == PivotAlignment.BottomCenter || Pivot == PivotAlignment.BottomRight)
		{
			// y grows downward here: top pivots use 0, and bottom pivots put the banner's lower
			// edge on the screen bottom. OffsetPos.y is subtracted, so a positive value moves the
			// banner up.
			y = Screen.height - size.y;
		}
		Noah.Instance.SetBannerEffect(BannerEffect);
		Noah.Instance.ShowBannerView(BannerType, (int)(x + OffsetPos.x), (int)(y - OffsetPos.y));
		m_isShow = true;
	}
}
