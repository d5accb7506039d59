/*
 * Drives one login-bonus stamp icon. Set starts the icon texture load and looks up the number
 * plate, and the icon becomes visible only when the load callback fires. Play shows the effect and
 * starts the stamp animations, then Update hides the number plate once they finish.
 */
using UnityEngine;
using System.Collections.Generic;

public class MenuLoginBonusIcon : Base
{
	public GameObject m_goEff;					// 獲得エフェクト
	public GameObject m_goFeature;				// 次の日エフェクト
	public List<Animation> m_animList;
	public UITexture m_texIcon;					// アイコン
	public MenuItemBaseTarget m_itemBase;		// 獲得アイテムベース
	GameObject mNumPlate;
	UILabel mNumber;
	bool mIsAnimStarted;
	AssetCallBackBase m_cbBase;
	readonly string ANIM_NAME_HEAD = "T_StampAnim0";
	string ICON_SPR_HEAD = "card_s_";

	/// <summary>
	/// 準備完了
	/// </summary>
	public bool isReady	{ get {
		// Stays false until Set creates the load callback.
		if (m_cbBase == null) return false;
		return m_cbBase.IsReady; } }

	/// <summary>
	/// 受け取り済み
	/// </summary>
	public bool isAccept
	{
		set
		{
			m_goEff.SetActive(value);
		}
	}

	/// <summary>
	/// 特集
	/// </summary>
	public bool isFeature
	{
		set
		{
			m_goFeature.SetActive(value);
		}
	}

	/// <summary>
	/// Uses the third animation as the finish signal, so m_animList needs at least three entries.
	/// </summary>
	public bool isPlay	{ get { return m_animList[2].isPlaying; } }

	// Use this for initialization
	void Awake()
	{
		m_goEff.SetActive(false);
		m_texIcon.gameObject.SetActive(false);
	}

	public void Reset()
	{
		m_goEff.SetActive(false);
	}

	public void Play()
	{
		m_goEff.SetActive(true);
		for (int i = 0; i < m_animList.Count; i++)
		{
			// Clip names are 1-based: entry 0 plays "T_StampAnim01" and entry 1 plays
			// "T_StampAnim02".
			m_animList[i].Play(ANIM_NAME_HEAD + (i + 1));
		}
		mIsAnimStarted = true;
	}

	public void Set(int _stdId, MenuLoginBonus _loginBonus)
	{
		string file_path = ICON_SPR_HEAD + _stdId;
		m_cbBase = new TextureAssetCallBack(ref m_texIcon, file_path, CallBack);
		m_itemBase.loginBonus = _loginBonus;
		m_itemBase.stdId = _stdId;
		mNumPlate = transform.BrutalFind("MatNum", true).gameObject;
		mNumber = transform.BrutalFind("MatNum/Text", true).GetComponent<UILabel>();
		mNumPlate.SetActive(false);
	}

	/// <summary>
	/// Set must run first, since it looks up mNumPlate.
	/// </summary>
	public void SetNum(int num)
	{
		mNumPlate.SetActive(true);
		mNumber.text = num.ToString();
	}

	void CallBack(GameObject go)
	{
		m_texIcon.gameObject.SetActive(true);
	}

	// Update is called once per frame
	void Update()
	{
		if (mIsAnimStarted && !isPlay)
		{
			mNumPlate.SetActive(false);
		}
	}
}
