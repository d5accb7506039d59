using UnityEngine;

// メニューシーンの画面切り替え.
public class MenuController : Base
{
	public enum MODE
	{
		NO,
		TRAIN,
		EVOLUTION,
		ADDON,
		PHARMACY,
		MAGIC,
		EQUIP,
		GACHA,
		ITEM_SHOP,
		RARE_CHANGE,
		EVENT_CHANGE,
		EVENT_REWARD,
	}

	// シーン読み込み後に開く画面
	public static MODE mInitModeRedirect = MODE.NO;

	// 画面のステップ (マッチングから戻るとき)
	public enum STEP
	{
		NO,
	}

	// 並び替えウィンドウ (シーンの MenuSortCondition)
	public static MenuSortCondition mMenuSortCondition = null;

	MODE mMode = MODE.NO;			// 開いている画面
	MODE mNextMode = MODE.NO;		// データが揃ったら開く画面
	bool mIsLoading = true;
	bool mIsHomeShown = false;
	TrainSelMode mTrainSelMode;
	GameObject mScreen;				// 開いている画面 (閉じたらホームへ)

	void Start()
	{
		// The true flag finds the mode select even while it is inactive.
		mTrainSelMode = transform.parent.GetComponentInChildren<TrainSelMode>(true);
		mNextMode = mInitModeRedirect;
		// The redirect is used once; the next scene load opens home unless it is set again.
		mInitModeRedirect = MODE.NO;
	}

	void Update()
	{
		if (mIsLoading)
		{
			// ホームのデータ (サーバー時刻など) や画面のデータを受け取ってから開く
			if (MonoSingleton<RequestManager>.GetInstance().GetIsRequesting())
			{
				return;
			}
			mIsLoading = false;
			// ChangeMode already set mMode when it started the requests, so only Open is left to
			// do. A different mode, such as the first redirect, still goes through ChangeMode and
			// may start requests.
			if (mMode == mNextMode)
			{
				Open(mNextMode);
			}
			else
			{
				ChangeMode(mNextMode);
			}
		}
		else if (mScreen != null && !mScreen.activeSelf)
		{
			// The open screen hid itself, so go back to home.
			Open(MODE.NO);
		}
		else if (mMode == MODE.NO && !mTrainSelMode.gameObject.activeSelf && mTrainSelMode.GetMode() != MODE.NO)
		{
			// ShowHome makes the mode select active again, so a mode that falls back to home is
			// not picked up again on the next frame.
			ChangeMode(mTrainSelMode.GetMode());
		}
	}

	// 選ばれた画面へ. カードを使う画面は所持カード (アドオン画面はアドオンストーンの所持数と価格も) を受け取ってから開く.
	void ChangeMode(MODE _mode)
	{
		mMode = _mode;
		if (_mode == MODE.EVOLUTION || _mode == MODE.ADDON)
		{
			RequestManager rm = MonoSingleton<RequestManager>.GetInstance();
			if (_mode == MODE.ADDON)
			{
				rm.RequestItemStock();
			}
			if (!rm.GetIsEnableMasterData())
			{
				// カードのアドオンの強さとアドオンストーンの価格はマスターデータから
				rm.RequestMasterData(delegate() { rm.RequestPlayerState(); rm.RequestCardStock(); });
			}
			else if (Singleton<UserStatus>.GetInstance().cardStock == null)
			{
				// Card stock that is already held is reused and not fetched again.
				rm.RequestPlayerState();
				rm.RequestCardStock();
			}
			mNextMode = _mode;
			// mMode is already _mode, so when the requests finish Update sees mMode == mNextMode
			// and calls Open.
			mIsLoading = rm.GetIsRequesting();
			if (mIsLoading)
			{
				return;
			}
		}
		Open(_mode);
	}

	// その画面を開く. コミットに画面の無いモードはホームのまま.
	void Open(MODE _mode)
	{
		UserStatus us = Singleton<UserStatus>.GetInstance();
		mMode = _mode;
		mScreen = null;
		switch (_mode)
		{
		// EQUIP leaves mScreen null, so Update does not watch it for closing.
		case MODE.EQUIP:
			GetComponentInChildren<MenuEquipMain>(true).SetBegin();
			return;
		case MODE.EVOLUTION:
		{
			// 賢者の石を作るカード (カードの選択画面は無い): レシピのある最初のカード
			CardData card = us.cardStock.Find(c => c.isArtifactQualified);
			if (card == null)
			{
				// With no qualifying card, fall through to home.
				break;
			}
			MenuArtifactSel artifactSel = GetComponentInChildren<MenuArtifactSel>(true);
			artifactSel.menuController = this;
			artifactSel.baseCard = card;
			artifactSel.SetBegin();
			mScreen = artifactSel.gameObject;
			return;
		}
		case MODE.ADDON:
		{
			// 使用中の武器のアドオンスロットと, 持っているアドオンストーン
			CardData weapon = us.GetMainEquipedCard(CardData.TYPE.WEAPON);
			if (weapon == null)
			{
				// With no main weapon equipped, fall through to home.
				break;
			}
			// Total over all addon stone stacks, e.g. stacks of 3 and 2 give 5.
			int stoneNum = 0;
			foreach (ItemData item in us.CategorisedItemStock(ItemData.TYPE.ADDON_STONE, ItemData.TYPE.ADDON_STONE))
			{
				stoneNum += item.num;
			}
			// Setting mScreen lets Update return to home when this object is deactivated.
			mScreen = transform.Find("MenuAddon").gameObject;
			mScreen.SetActive(true);
			GetComponentInChildren<MenuAddonFrameCard>(true).SetBegin(weapon);
			GetComponentInChildren<MenuAddonSel>(true).SetBegin(stoneNum);
			return;
		}
		case MODE.GACHA:
			// Gacha is a separate scene, so there is no screen here to watch.
			Dorbetor.Scene.LoadLevel("Gacha", false);
			return;
		}
		ShowHome();
	}

	// ホーム: 最初はホームのパネルを開き, 育成モードセレクトを出す.
	void ShowHome()
	{
		mMode = MODE.NO;
		// The home panels are opened only once per controller; later returns only show the mode
		// select again.
		if (!mIsHomeShown)
		{
			mIsHomeShown = true;
			Transform root = transform.parent;
			root.GetComponentInChildren<MenuHomeInfo>(true).Show();
			root.GetComponentInChildren<MenuHomeControlSetting>(true).Activate(true);
			root.GetComponentInChildren<MenuMsgSetting>(true).gameObject.SetActive(true);
			root.GetComponentInChildren<MenuModelTransfer>(true).Show();
		}
		mTrainSelMode.gameObject.SetActive(true);
	}

	// 鍛冶屋の画面を閉じてホームへ戻る
	public void BlackSmith2Home()
	{
		// Without includeInactive this finds only an active selector, so an inactive one is not
		// ended.
		MenuArtifactSel artifactSel = GetComponentInChildren<MenuArtifactSel>();
		if (artifactSel != null)
		{
			artifactSel.SetEnd();
		}
	}
}
