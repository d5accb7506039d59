/*
 * Shows the fairy and one line of speech; only the first entry of an assigned voice list is
 * displayed, and an empty list clears the text.
 */
using UnityEngine;
using System.Collections.Generic;

// 妖精と吹き出し.
public class MenuFairy : MonoBehaviour
{
	public UILabel m_voiceText;

	public List<string> voiceList
	{
		set
		{
			m_voiceText.text = value.Count > 0 ? Utility.ConvMesString(value[0]) : string.Empty;
		}
	}

	public void SetBegin(bool _startWzVoice)
	{
		gameObject.SetActive(true);
	}

	public void SetEnd()
	{
		gameObject.SetActive(false);
	}
}
