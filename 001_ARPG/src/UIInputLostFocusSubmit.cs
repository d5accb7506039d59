/*
 * Extends UIInput so that losing selection also runs the onLostFocus delegates, after isSelected
 * is updated.
 */
using System.Collections.Generic;

/// <summary>
/// 入力欄：選択が外れたとき（フォーカスを失ったとき）にも onLostFocus を呼ぶ
/// </summary>
public class UIInputLostFocusSubmit : UIInput
{
	public List<EventDelegate> onLostFocus = new List<EventDelegate>();

	void OnSelect(bool selected)
	{
		isSelected = selected;
		if (!selected)
		{
			EventDelegate.Execute(onLostFocus);
		}
	}
}
