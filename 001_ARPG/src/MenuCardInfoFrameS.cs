/*
 * Shows the base card's stats in a small frame for the blacksmith screen and raises the inherited
 * decide flag when clicked. Init must run before SetBegin, because it finds the labels that
 * SetBegin fills. baseCard must be set beforehand. SetBegin and SetEnd both clear the decide flag.
 */
using UnityEngine;

// 鍛冶屋画面の小さいカード情報枠 (ベースカード). 押すと IsDecide が立つ.
public class MenuCardInfoFrameS : MenuBase
{
	public enum MODE
	{
		NORMAL,
		ARTIFACT_SEL,
	}

	public MODE m_mode = MODE.NORMAL;
	public CardData baseCard = null;

	UILabel mName;
	UILabel mLv;
	UILabel mExp;
	UILabel mAtk;
	UILabel mMatk;
	UILabel mDef;
	UILabel mMdef;
	/// <summary>
	/// Shown only in artifact-select mode, for a card that qualifies but is not yet an artifact.
	/// </summary>
	GameObject mRequire;

	public void Init()
	{
		mName = transform.SafeFind("Name").GetSafeComponent<UILabel>();
		mLv = transform.SafeFind("Lv").GetSafeComponent<UILabel>();
		mExp = transform.SafeFind("Exp").GetSafeComponent<UILabel>();
		mAtk = transform.SafeFind("Atk").GetSafeComponent<UILabel>();
		mMatk = transform.SafeFind("MAtk").GetSafeComponent<UILabel>();
		mDef = transform.SafeFind("Def").GetSafeComponent<UILabel>();
		mMdef = transform.SafeFind("MDef").GetSafeComponent<UILabel>();
		mRequire = transform.SafeFind("Require").gameObject;
	}

	public void SetBegin(int _nextLv, int _exp)
	{
		m_isDecide = false;
		mName.text = baseCard.name;
		// Shows the higher of the next level and the current level. For example, level 10 with
		// next level 12 shows 12; a next level of 0 shows 10.
		mLv.text = (_nextLv > baseCard.level ? _nextLv : baseCard.level).ToString();
		mAtk.text = baseCard.atk.ToString();
		mMatk.text = baseCard.matk.ToString();
		mDef.text = baseCard.def.ToString();
		mMdef.text = baseCard.mdef.ToString();
		// Uses the same path as later experience updates, so the text stays in one format.
		SetExp(_exp);
		gameObject.SetActive(true);
	}

	public void SetEnd()
	{
		m_isDecide = false;
	}

	public void SetExp(int _exp)
	{
		mExp.text = _exp.ToString();
	}

	// 賢者の石にできる(まだなっていない)カードなら印を出す
	public void IndicatesUpdateRequires()
	{
		mRequire.SetActive(m_mode == MODE.ARTIFACT_SEL && baseCard.isArtifactQualified && !baseCard.isArtifact);
	}

	void OnClick()
	{
		// Callers poll the decide flag; SetBegin and SetEnd clear it.
		m_isDecide = true;
	}
}
