/*
 * Wraps the UILabel on a transform. SetText pivots it left and SetTextReverse pivots it right, so
 * text grows from the left or the right edge.
 */
using UnityEngine;

// 画像フォントの数字ラベル (Transform の UILabel に文字を出す).
public class ImageLabel
{
	private UILabel mLabel;

	public ImageLabel(Transform _tr)
	{
		mLabel = _tr.GetComponent<UILabel>();
	}

	public void SetText(string _str)
	{
		mLabel.pivot = UIWidget.Pivot.Left;
		mLabel.text = _str;
	}

	public void SetText(int _num)
	{
		SetText(_num.ToString());
	}

	// 右寄せ (右端から並べる).
	public void SetTextReverse(string _str)
	{
		mLabel.pivot = UIWidget.Pivot.Right;
		mLabel.text = _str;
	}
}
