// Stand-in for NGUI's UIInput: holds the typed value (shown on its label) and the selected flag; Submit runs onSubmit
// (no keyboard here).
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public static UIInput current;

	public delegate char OnValidate(string text, int charIndex, char addedChar);

	public string defaultText = "";
	public UILabel label;
	public bool isSelected;
	public OnValidate onValidate;
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	string mValue = "";

	public string value
	{
		get { return mValue; }
		set
		{
			mValue = value ?? "";
			if (label != null) label.text = mValue;
		}
	}

	public void Submit()
	{
		if (current != null) return;
		current = this;
		EventDelegate.Execute(onSubmit);
		current = null;
	}

	public override string DumpInfo() { return "\"" + mValue + "\""; }
}
