using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 入力欄. フォーカスが外れたとき onLostFocus を呼ぶ.
/// </summary>
public class UIInputLostFocusSubmit : UIInput
{
	public List<EventDelegate> onLostFocus = new List<EventDelegate>();

	void OnSelect(bool selected)
	{
		if (!selected && this.isSelected)
		{
			this.isSelected = false;
			if (this.onLostFocus != null)
			{
				EventDelegate.Execute(this.onLostFocus);
			}
		}
	}
}
