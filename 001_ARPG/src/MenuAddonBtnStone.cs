/// <summary>
/// Drives one selectable stone button in the addon menu: SetFrame picks its sprite and price text
/// from a STATE, OnClick toggles selection and asks the owning MenuAddonSel to recount stones, and
/// the enable setter greys out and blocks unselected buttons.
/// </summary>
public class MenuAddonBtnStone : Base {
	public enum STATE {
		NO = 0,
		OFF,
		ON,
		BUY,
		MAX
	}
	
	public MenuAddonSel m_addonSel;
	public UILabel m_price;
	
	UISprite m_frame;
	UIButton m_button;
	bool m_isSelected;
	UnityEngine.GameObject	m_goEff;
	
	STATE m_state;
	
	/// <summary>
	/// Indexed by (int)STATE, so entries must follow the enum order; MAX has no entry.
	/// </summary>
	string[] sprFrameTbl = { "No", "MenuAddonBtnStoneOff", "MenuAddonBtnStoneOn", "MenuAddonBtnStoneBuy",};
	
	public int m_id = -1;
	
	// Accessor
	public bool	isSelected {
		get {
			return m_isSelected;
		}
		set {
			m_isSelected = value;
		}
	}
	
	/*===========================================================================*/
	void	Awake() {
		m_frame  = transform.GetSafeComponent<UISprite>();
		m_button = transform.GetSafeComponent<UIButton>();
		m_goEff   = transform.Find("Eff").gameObject;
		m_goEff.SetActive(false);
	}
	
	/*===========================================================================*/
	public void SetFrame( STATE _state ) {
		if( m_state == _state ) return;
		
		if( m_frame ) m_frame.spriteName = sprFrameTbl[(int)_state];
		if( m_button ) m_button.normalSprite = sprFrameTbl[(int)_state];
		
		if(_state == STATE.BUY) {
			// For BUY, the text resource's "[cost]" placeholder is replaced with the player's
			// addonStoneCp.
			m_price.text = Singleton<TextResourceManager>.GetInstance().GetText("AddonStonePrice", false).Replace("[cost]", Singleton<UserStatus>.GetInstance().playerHomePub.addonStoneCp.ToString());
		} else {
			m_price.text = string.Empty;
		}
	}
	
	/*===========================================================================*/
	public void OnClick() {
		// Flip first so SetStoneNum sees the new selection.
		m_isSelected = !m_isSelected;
		
		//	tuika isi number
		m_addonSel.SetStoneNum();
		
		if( m_isSelected ) m_goEff.SetActive(true);
	}

	/*===========================================================================*/
	public bool enable
	{
		set {
			// Selected buttons are skipped, so they keep their colour and collider and can still
			// be clicked to deselect.
			if( !m_isSelected ) {
				m_frame.color = value ? ArpgExtensions.mColorWhite : ArpgExtensions.mColorGray;
				
				UIButton button = this.gameObject.GetComponent<UIButton>();
				// Default and hover colours match the frame.
				button.defaultColor = button.hover = m_frame.color;
				this.gameObject.GetComponent<UnityEngine.BoxCollider>().enabled = value;
			}
		}
	}
}
