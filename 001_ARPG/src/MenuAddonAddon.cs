/*
 * Shows an addon's type and rarity sprites on a framed button whose effect object starts hidden.
 * Write-only properties push data into the NGUI sprites, the button and the owning
 * MenuAddonFrameCard, and a click passes this slot's id back to that card, so frame and id must be
 * set before OnClickTarget runs.
 */
using UnityEngine;

public class MenuAddonAddon : Base {
	public UISprite m_baseFrame;
	public UIButton m_baseBtn;
	public UISprite m_title;
	public UISprite m_rarity;


	public GameObject m_goEff;

	int m_id;
	MenuAddonFrameCard m_frame;
	public MenuAddonFrameCard frame
	{
		set { m_frame = value; }
	}

	public int id
	{
		set { m_id = value; }
	}


	public CardData.Addon sprite
	{
		set
		{
			// A null addon hides both sprites, which spriteIsSet then reads back as false.
			if(value != null)
			{
				m_title.gameObject.SetActive(true);
				m_rarity.gameObject.SetActive(true);

				m_title.spriteName = value.spriteType;
				m_rarity.spriteName = value.spriteRarity;
			}
			else
			{
				m_title.gameObject.SetActive(false);
				m_rarity.gameObject.SetActive(false);
			}
		}
	}

	public bool spriteIsSet
	{
		get { return m_title.gameObject.activeSelf; }
	}

	public string baseFrame
	{
		set
		{
			m_baseFrame.spriteName = value;
			m_baseBtn.normalSprite = value;
		}
	}

	public bool eff
	{
		set
		{
			m_goEff.SetActive (value);
		}
	}

	void Start()
	{
		m_goEff.SetActive (false);
	}


	/// <summary>
	/// ＵＩボタン ターゲット 指定
	/// </summary>
	public void OnClickTarget()
	{
		m_frame.OnClickAddonTarget(m_id);
	}

}
