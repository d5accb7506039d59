/*
 * Shows minutes and seconds as two-digit fields, so 3 and 7 give 03:07. SetText with no arguments
 * clears it.
 */
using UnityEngine;

// 画像フォントの時間ラベル (分:秒). 引数なしの SetText で消す.
public class ImageTimeLabel
{
	private UILabel mLabel;

	public ImageTimeLabel(Transform _tr)
	{
		mLabel = _tr.GetComponent<UILabel>();
	}

	public void SetText(int _min, int _sec)
	{
		mLabel.text = string.Format("{0:D2}:{1:D2}", _min, _sec);
	}

	public void SetText()
	{
		mLabel.text = string.Empty;
	}
}
