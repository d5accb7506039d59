/*
 * A chat tab button: a click passes its m_id to the owning window's ClickTab, and the write-only
 * isEnable setter switches frame and caption between two fixed colour pairs.
 */
using UnityEngine;

public class Action2DChatWindowTab : Base 
{
	public Action2DChatWindow m_chatWindow;
	public int id {get {return m_id;} }

	public UISprite m_frame;
	public UILabel m_str;


	readonly Color32 ENABLE_COLOR		= new Color32(0x19, 0xC2, 0x22, 0xFF);
	readonly Color32 DISABLE_COLOR		= new Color32(0x13, 0x61, 0x13, 0xFF);
	readonly Color32 ENABLE_STR_COLOR	= new Color32(0xFF, 0xFF, 0xFF, 0xFF);
	readonly Color32 DISABLE_STR_COLOR	= new Color32(0x68, 0x70, 0x68, 0xFF);

	public bool isEnable
	{
		set 
		{
			if(value == true)
			{
				m_frame.color = ENABLE_COLOR;
				m_str.color = ENABLE_STR_COLOR;
			}
			else
			{
				m_frame.color = DISABLE_COLOR;
				m_str.color = DISABLE_STR_COLOR;
			}
		}
	}

	/// <summary>
	/// -1 by default, so it must be set to a tab index before a click.
	/// </summary>
	public int m_id = -1;

	void OnClick()
	{
		this.m_chatWindow.ClickTab(this.m_id);
	}
}
