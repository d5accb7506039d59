/*
 * A map dungeon entry that, when clicked, runs a chain of gates before telling its owning list or
 * category which dungeon was chosen. Set must be called first to supply the dungeon, join data and
 * owner object. A click checks the LimitCover child, the optional Stp window and whether any
 * equipped actor meets the recommended score. A failed score check opens a confirm window whose
 * first button reruns the decision with that check skipped. Separately, Update rotates through the
 * extra info strings once per second, resizing the label and frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapDungeonFrameTarget : MenuBase
{
	public UISprite m_extFrame;
	public UILabel m_extInfo;
	
	private bool mStpCheck = false;

	public bool stpCheck
	{
		set{ mStpCheck = value; }
	}
	
	private Quest.Dungeon mDungeon;
	private Quest.DungeonJoin mDungeonJoin;
	private MapDungeonFrameList mList;
	private MapDungeonCategory mCategory;
	private GameObject mLimitCoverGo;

	private List<string> m_extList = null;
	public List<string> extList
	{
		set
		{
			m_extList = value;
			// The frame is visible only for a non-null, non-empty list, the same condition under
			// which Update does any work.
			m_extFrame.gameObject.SetActive(m_extList != null && 0 < m_extList.Count);
		}
	}

	private float mExtTime = 0f;
	private int mExtCt = 0;

	private readonly float EXT_CHANGE_TIME = 1f;

	void Start()
	{
		mLimitCoverGo = transform.Find("LimitCover").gameObject;
	}

	public void Set(GameObject _obj, Quest.Dungeon dungeon, Quest.DungeonJoin join)
	{
		mList = _obj.GetComponent<MapDungeonFrameList>();
		mCategory = _obj.GetComponent<MapDungeonCategory>();
		mDungeonJoin = join;
		mDungeon = dungeon;
	}
	
	public void OnClick()
	{
		SetDecide();
	}

	private void SetDecide(bool _isForce = false)
	{
		// Only returns when both are missing; either one alone is enough, and the later null
		// checks decide which gets notified.
		if(mList == null && mCategory == null) {
			Dorbetor.Log.e("List(" + mList + ") or Category(" + mCategory + ") is not setting.");
			return;
		}

		// An active cover whose collider is enabled blocks the selection entirely.
		if (mLimitCoverGo.activeSelf && mLimitCoverGo.GetComponent<Collider>().enabled)
		{
			return;
		}

		if( mStpCheck )
		{
			// When SetStpWindow returns true, selection stops here; its callbacks route to
			// CureStpCallBack or JumpBuyCpCallBack.
			if ( EqSetSwitch.SetStpWindow( mDungeon, new CommonWindow.CallBack(CureStpCallBack), new CommonWindow.CallBack(JumpBuyCpCallBack), false ) )
			{
				return;
			}
		}

		// _isForce is true only via SetDecideForce, so on that second pass the score check is
		// skipped while the cover and Stp checks still run.
		if( !_isForce && !CheckEnemyLv() )
		{
			OpenConfirmWindow();
			return;
		}

		if(mList != null) {
			mList.SetSelected(mDungeon, false);
		}

		if(mCategory != null) {
			mCategory.SetSelected(mDungeonJoin);
		}
	}

	public void CureStpCallBack()
	{
		RequestManager rm = MonoSingleton<RequestManager>.GetInstance();
		rm.SendRecoverStpRequest( new RequestManager.RequestCb( SuccessRecoverStpCallBack ) );
	}

	public void SuccessRecoverStpCallBack()
	{
		CommonWindow win = MonoSingleton<CommonWindow>.GetInstance();
		win.Open( "MapCureStpComplete", null, null );
	}

	public void JumpBuyCpCallBack()
	{
		CpPurchase.StartPurchasingSomeCp(new RequestManager.RequestCb( OpenBtnReturn ),new RequestManager.RequestCb( HideBtnReturn ));
	}

	private void OpenBtnReturn()
	{
		GameObject bg = GameObject.Find("MapBg");
		if (bg != null)
		{
			MapBg m_MapBg = bg.GetComponent<MapBg>();
			m_MapBg.OpenBtnReturn();		
		}
	}
	
	private void HideBtnReturn()
	{
		GameObject bg = GameObject.Find("MapBg");
		if (bg != null)
		{
			MapBg m_MapBg = bg.GetComponent<MapBg>();
			m_MapBg.CloseBtnReturn();		
		}
	}

	void Update()
	{
		if(null == m_extList || 0 == m_extList.Count) {
			return;
		}

		// mExtTime starts at 0, so the first frame switches at once; the index is incremented
		// before reading, so with Count 3 the order is 1, 2, 0, 1… and with Count 1 it stays 0.
		if(0f >= mExtTime) {
			// 切り替え時間
			++mExtCt;
			if(m_extList.Count <= mExtCt) {
				mExtCt = 0;
			}

			string ext = m_extList[mExtCt];
			if(m_extInfo.text != ext) {
				//ラベルと背景サイズ調整
				m_extInfo.text = ext;
				m_extInfo.overflowMethod = UILabel.Overflow.ResizeFreely;
				// Frame width is the printed text width plus 20 padding.
				m_extFrame.width = (int)m_extInfo.printedSize.x + 20;
				Vector3 vpos = m_extFrame.transform.localPosition;
				//278に収まらない場合は収める
				if(278 < m_extInfo.width) {
					m_extInfo.overflowMethod = UILabel.Overflow.ShrinkContent;
					m_extInfo.width = 278;
					m_extFrame.width = 301;
					vpos.x = -241f - Mathf.Max(0f, m_extFrame.width - 279);
				} else {
					vpos.x = -241f - Mathf.Max(0f, m_extFrame.width - 279);
				}
				m_extFrame.transform.localPosition = vpos;
			}
			mExtTime = EXT_CHANGE_TIME;
		}
		mExtTime -= Time.deltaTime;
	}

	// 必要戦力の確認
	private bool CheckEnemyLv()
	{
		int recScore = mDungeon.recommendedAScore;
		int nonRecScore = mDungeon.nonmachingRecommendedAScore;

		// A recommended score of 0 means no requirement.
		if( 0 == recScore )
		{
			return true;
		}

		UserStatus user = Singleton<UserStatus>.GetInstance();

		// 装備したアクターから、誰か一人でも必要スコア分あるか判定
		for (int cnt = 0; cnt < user.actorEquiped.sheet.Count; ++cnt )
		{
			CardData.ActorParam ap = user.GetEquipActorParam(cnt);
			if( null == ap )
			{
				continue;
			}
			//推奨属性総合力以下はダメ
			if (nonRecScore <= ap.actorScore)
			{
				return true;
			}
			// 推奨属性
			CardData.ATTRIBUTE OpposedAttr = CardData.AdvantageAttrs[(int)mDungeon.attr];
			// 装備武器属性と推奨属性を比較
			if( CardData.ATTRIBUTE.INVALID == OpposedAttr || OpposedAttr == ap.weaponAttr )
			{
				if( recScore <= ap.actorScore )
				{
					return true;
				}
			}
		}

		return false;
	}

	private void OpenConfirmWindow()
	{
		string wStr = string.Empty;
		CardData.ATTRIBUTE dAttr = mDungeon.attr;
		// Neutral or invalid dungeons get generic text; otherwise [attr] is filled with the
		// advantage attribute's name, and [point] gets enemyLv in both cases.
		if( CardData.ATTRIBUTE.NEUTRAL == dAttr ||  CardData.ATTRIBUTE.INVALID == dAttr )
		{
			wStr = Singleton<TextResourceManager>.GetInstance().GetText("MapDungeonCheckEnemyLv", false);
		}
		else
		{
			wStr = Singleton<TextResourceManager>.GetInstance().GetText("MapDungeonCheckEnemyLvAttr", false);
			CardData.ATTRIBUTE OpposedAttr = CardData.AdvantageAttrs[(int)dAttr];
			string attrName = Singleton<TextResourceManager>.GetInstance().GetText(CardData.AttrNameTexts[(int)OpposedAttr], false);
			wStr = wStr.Replace("[attr]", attrName );
		}
		CommonWindow cw = MonoSingleton<CommonWindow>.GetInstance();
		cw.Open("CmnSelStandard", null, null);
		wStr = wStr.Replace("[point]", mDungeon.enemyLv.ToString() );
		cw.SetBodyStr(wStr);
		cw.SetBtn1CallBack( new CommonWindow.CallBack( SetDecideForce ) );
		
	}

	private void SetDecideForce()
	{
		SetDecide(true);
	}

}
