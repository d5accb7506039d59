/*
 * Runs the equipment screen: it shows the main weapon and the count of filled support slots.
 * SetBegin sends the player-state and card-stock requests and sets mIsLoading. Update then waits
 * until RequestManager is idle and calls ViewStart, which also re-enables the change button. Every
 * action that changes equipment sets mIsLoading again, so the view redraws from the server's data
 * after the response.
 */
using System.Collections.Generic;
using UnityEngine;

// 装備画面 (使用中の装備セット、おすすめ装備、サポートデッキ).
public class MenuEquipMain : MenuBase
{
	SupportCardSelector mSupportSel;
	EquipRecommendWindow mRecommendWin;
	UILabel mWeaponName;
	UILabel mSupportNum;
	bool mEqChangeBtnEnable = false;
	bool mIsLoading = false;

	// 装備変更のボタンが押せるか
	public bool eqChangeBtnEnable
	{
		get { return mEqChangeBtnEnable; }
	}

	public void SetBegin()
	{
		// Components are looked up again on each SetBegin; the parameter true includes inactive
		// children.
		mSupportSel = GetComponentInChildren<SupportCardSelector>(true);
		mRecommendWin = GetComponentInChildren<EquipRecommendWindow>(true);
		mWeaponName = transform.Find("Weapon/Name").GetComponent<UILabel>();
		mSupportNum = transform.Find("Support/Num").GetComponent<UILabel>();
		mSupportSel.SetEquipMain(this);
		mSupportSel.SetEndCallback(SupportSelEnd);
		m_isDecide = false;
		gameObject.SetActive(true);
		// プレイヤーの状態(サポートスロット数)と所持カード・装備セットを受け取ってから表示する
		mIsLoading = true;
		RequestManager rm = MonoSingleton<RequestManager>.GetInstance();
		if (!rm.GetIsEnableMasterData())
		{
			// スロット数はマスターデータのランクから, カードのアドオンの強さもマスターデータから
			rm.RequestMasterData(delegate() { rm.RequestPlayerState(); rm.RequestCardStock(); });
		}
		else
		{
			rm.RequestPlayerState();
			rm.RequestCardStock();
		}
	}

	void Update()
	{
		// ViewStart runs on the first frame with no request in flight.
		if (mIsLoading && !MonoSingleton<RequestManager>.GetInstance().GetIsRequesting())
		{
			mIsLoading = false;
			ViewStart();
		}
	}

	void ViewStart()
	{
		mEqChangeBtnEnable = true;
		UserStatus us = Singleton<UserStatus>.GetInstance();
		CardData weapon = us.GetMainEquipedCard(CardData.TYPE.WEAPON);
		mWeaponName.text = weapon != null ? weapon.name : string.Empty;
		int num = 0;
		foreach (long id in us.supportEquipCardIds)
		{
			// An id of 0 is an empty support slot. For example, ids {5, 0, 9} show "2/" followed
			// by the slot count.
			if (id != 0)
			{
				num++;
			}
		}
		mSupportNum.text = num + "/" + SupportDeckManager.GetSupportSlotNumber();
	}

	// おすすめ装備ウィンドウを閉じた
	public void ViewStartByRecommen()
	{
		ViewStart();
	}

	// おすすめ装備ウィンドウを開く (シーンのボタン)
	public void OpenRecommend()
	{
		mRecommendWin.OpenWindow();
	}

	// サポートデッキを選ぶ (シーンのボタン)
	public void OpenSupport()
	{
		if (!mEqChangeBtnEnable)
		{
			return;
		}
		// The button stays disabled until the next ViewStart, so a second press cannot open the
		// selector twice.
		mEqChangeBtnEnable = false;
		mSupportSel.gameObject.SetActive(true);
	}

	// その属性の武器で一番強いものを使用中の装備セットの武器にして保存する. 応答のあと, サーバーが保存したセットを表示する
	public void SetRecommendArms(int _attr)
	{
		UserStatus us = Singleton<UserStatus>.GetInstance();
		CardData best = null;
		foreach (CardData card in us.cardStock)
		{
			if (card.type == CardData.TYPE.WEAPON && (int)card.attr == _attr
				&& (best == null || card.atk + card.matk > best.atk + best.matk))
			{
				best = card;
			}
		}
		if (best == null)
		{
			// With no weapon of that attribute, nothing is sent and the view stays as it is.
			return;
		}
		CardData weapon = us.GetMainEquipedCard(CardData.TYPE.WEAPON);
		List<long> sheet = new List<long>(us.equipCardIds);
		int index = weapon != null ? sheet.IndexOf(weapon.id) : -1;
		// If there is no current main weapon, or its id is not in the set, the new weapon is
		// appended instead of replacing one.
		if (index < 0)
		{
			sheet.Add(best.id);
		}
		else
		{
			sheet[index] = best.id;
		}
		MonoSingleton<RequestManager>.GetInstance().RequestOrderDeckEdit(us.actorEquiped.now, sheet.ToArray(), null);
		// Set after the request is sent, so Update redraws once the response has arrived.
		mIsLoading = true;
	}

	// サポートデッキの決定ボタン: 選択画面を閉じる
	public void BackToSupportMode()
	{
		mSupportSel.SelectCardCommit();
	}

	// サポートデッキの選択画面が閉じた: 保存の応答を待って表示し直す
	void SupportSelEnd(List<CardData> _selections)
	{
		// The selection passed in is not used; the redraw reads UserStatus after the save
		// response.
		mIsLoading = true;
	}
}
