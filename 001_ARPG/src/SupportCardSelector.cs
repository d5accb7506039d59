/*
 * Runs the menu for picking support cards. It builds a scrolling list of the player's cards and
 * lets several be toggled into the current support sheet. It shows the summed support stats and,
 * on confirm, writes the choice back and sends a support-deck request through RequestManager.
 * Start finds the UI parts and creates the card views once. Each later enable plays the enter
 * tweens and reloads the list through InitCardList, while taps go through SelectCard to
 * CardObjHolder.SelectCardNew and then UpdateState. Closing runs SetEnd, then SetEndAnim, and the
 * end of the guard-mask fade calls EventSetActiveFalse, which reports the selection and hides the
 * object. Shared state lives in CardObjHolder statics, in MenuController.mMenuSortCondition and in
 * the UserStatus singleton's SortType under the Support category.
 */
using System;
using System.Collections.Generic;
using Dorbetor;
using UnityEngine;

/// <summary>
/// Card list in multi-select support mode: Start runs once, OnEnable runs on every reopen, and the
/// exit tween ends by deactivating the GameObject.
/// </summary>
public class SupportCardSelector : MenuBase
{
	// the end callback to tackle the result of the selection
	public delegate void EndCallback(List<CardData> selections);
	// to release once we close the canvas
	private MenuEquipMain m_equipMain = null;
	/// <summary>
	/// 自身の描画先となるカメラ
	/// </summary>
	public Camera m_camera = null;
	public GameObject m_cardPrefab = null;
	private GameObject mCardListObj = null;
	private GameObject mCardListPosObj = null;
	private GameObject mGuardMaskObj = null;
	private GameObject mSortFrameObj = null;
	private UILabel mSpTotal;
	private UILabel mSpNum;
	private UILabel mSpAtk;
	private UILabel mSpMatk;
	private UILabel mSpDef;
	private UILabel mSpMdef;
	private GameObject mSetBonusInfor;

	
	private GameObject mConfirmBtn;

	bool mIsConfirm = false;

	// that's a static var so can be limited to the SupportCardSelector objects
	static CardData.TYPE mMask = CardData.TYPE.NO;
	/// <summary>
	/// Must be set before the confirm button is clicked, since ConfirmClicked calls
	/// BackToSupportMode on it.
	/// </summary>
	public void SetEquipMain(MenuEquipMain mem)
	{
		m_equipMain = mem;
	}

	public void SetEndCallback(EndCallback cb)
	{
		mEndCallback = cb;
	}

	/// <summary>
	/// mDObjs holds a CardDetail for every cached card in sorted order, and mFilteredDObjs is the
	/// subset PopulateCardList fills for display, which Update and the view refreshes read.
	/// </summary>
	List<CardDetail> mDObjs = new List<CardDetail>();
	List<CardDetail> mFilteredDObjs = new List<CardDetail>();
	/// <summary>
	/// Unity calls OnEnable before Start on the first activation, while mCardListObj is still null,
	/// so first setup is left to Start; later reactivations replay the enter tweens and rebuild the
	/// list with forced recaching.
	/// </summary>
	void OnEnable()
	{
		if (mCardListObj == null)
			return;
		SetBeginAnim();
		InitCardList(true);
	}

	// ~~~~ initialized one shot ~~~~
	TweenPosition mCardListAnim = null;
	TweenPosition mSortFrameAnim = null;
	TweenAlpha mGuardMaskAnim = null;
	public UITweener[] ActiveTweeners;

    /// <summary>
    /// View objects created once by DupCards in Start and released in OnDestroy.
    /// </summary>
    CardObjHolder[] mVObjs;

    UIPanel mScrollPanel;
    UIScrollView mUiScrollView;

    static int mCost = 999;
    bool mIsInitialized = false;

    List<CardData> mSelections;
    EndCallback mEndCallback = null;
    UIWidget mScrollAreaHackWidget;

    MenuSortCondition.SortMethod[] mSortMethodFilter;
    MenuSortCondition.Type[] mSortTypeFilter;

    /// <summary>
    /// Makes the next InitCardList call rebuild the card cache even without forceInit;
    /// InitAndResetSelection also clears the shared CardObjHolder.mDontResetSelection flag.
    /// </summary>
    public void ResetList()
    {
        this.mIsInitialized = false;
    }

    public void InitAndResetSelection()
    {
        this.mIsInitialized = CardObjHolder.mDontResetSelection = false;
    }

    // Start
	void Start()
	{
        MenuController.mMenuSortCondition.Init();
		Log.level (Log.LEVEL.DEBUG);
		Log.i("Sel Card Start.");

		ActiveTweeners = gameObject.GetComponents<UITweener>();
		m_isDecide = false;

		// CardListPos is looked up across the whole scene, while the other parts are found under
		// this object's own transform.
		mCardListPosObj = GameObject.Find("CardListPos");
		mCardListObj = mCardListPosObj.transform.Find("CardList").gameObject;
        mUiScrollView = mCardListObj.GetSafeComponent<UIScrollView>();

		mGuardMaskObj = this.transform.Find("GuardMask").gameObject;
		mSortFrameObj = this.transform.Find("CardSortPanel/CardSortFrame").gameObject;

        GameObject.Destroy(this.mCardListObj.transform.Find("CardFrameMiddle").gameObject);

		// sp status //
		Transform map = GetComponent<Transform> ();
		mSpTotal = map.BrutalFind ("CardSortPanel/SupportStatus/Total/Label").GetComponent<UILabel> ();
		mSpNum = map.BrutalFind ("CardSortPanel/SupportStatus/Stock/Label").GetComponent<UILabel> ();
		mSpAtk = map.BrutalFind ("CardSortPanel/SupportStatus/SAtk/Label").GetComponent<UILabel> ();
		mSpMatk = map.BrutalFind ("CardSortPanel/SupportStatus/SMAtk/Label").GetComponent<UILabel> ();
		mSpDef = map.BrutalFind ("CardSortPanel/SupportStatus/SDef/Label").GetComponent<UILabel> ();
		mSpMdef = map.BrutalFind ("CardSortPanel/SupportStatus/SMDef/Label").GetComponent<UILabel> ();
		mSetBonusInfor = map.BrutalFind ("CardSortPanel/SetEffectInfor").gameObject;

		mConfirmBtn = map.BrutalFind ("CardSortPanel/ConfirmBtn").gameObject;
		
		// The confirm button only marks the choice as confirmed and hands control back to
		// MenuEquipMain; the request is sent later in SetEndAnim.
		EventListener.Get(mConfirmBtn).mOnClick = ConfirmClicked;

		// ~~~~ Initialized ~~~~ //
		float pixelSizeAdjustment = NGUITools.FindInParents<UIRoot>(gameObject).pixelSizeAdjustment;

		mScrollPanel = mCardListObj.GetSafeComponent<UIPanel>();
        var baseClipRegion = mScrollPanel.baseClipRegion;
        Log.i( Screen.width + "/" + Screen.height + "r:" + baseClipRegion );

		// hard coded - deselection of scroll area
		baseClipRegion.z = Screen.width * pixelSizeAdjustment * m_camera.rect.width;
		baseClipRegion.x = baseClipRegion.z * 0.5f;
		mScrollPanel.baseClipRegion = baseClipRegion;
        mScrollAreaHackWidget = CardObjHolder.AttachScrollAreaHack( mCardListObj );

        // Creates the card view objects, wiring a tap to SelectCard and the second callback to
        // DetailCardNew.
        CardObjHolder.DupCards( ref mVObjs,
                m_cardPrefab, this.transform,
                mCardListObj,
                this.SelectCard,
                this.DetailCardNew );

		SetBeginAnim();

        InitCardList(true);
	}

    void Update()
	{
        // Each frame passes the panel, the view objects and the filtered list to CardObjHolder so
        // the shown cards follow the scroll position.
        CardObjHolder.UpdateCardsWhileScrolling( gameObject,
                mScrollPanel, mVObjs, mFilteredDObjs );
	}

	/// <summary>
	/// m_isDecide makes repeated calls play the exit animation once until EventSetActiveFalse
	/// clears it, while local save data is written on every call.
	/// </summary>
	public void SetEnd()
	{
		if (!m_isDecide)
			SetEndAnim();
		m_isDecide = true;

		Singleton<LocalSaveData>.GetInstance().Save();
	}

    /// <summary>
    /// Rebuilds the list in stages: cache or refresh card details, populate under a Rarity-only
    /// setting, reselect the cards saved in the current support sheet, then reapply the stored sort
    /// setting and repopulate via GenCardList. A missing cardStock is only logged.
    /// </summary>
    void InitCardList( bool forceInit = false )
    {
		UserStatus us = Singleton<UserStatus>.GetInstance();
        if (us.cardStock == null)
        {
            Log.e("CardStock is not received. Action(0001).");
        }

        // cache all card
        if (!mIsInitialized || forceInit)
        {
            mIsInitialized = true;
            CardObjHolder.CacheCardDetails( ref mDObjs,
                    Singleton<UserStatus>.GetInstance().cardStock );
        }
        else
        {
            List<long> eqIds = Singleton<UserStatus>.GetInstance().equipCardIds;
            List<long> spIds = Singleton<UserStatus>.GetInstance().supportEquipCardIds;
            CardObjHolder.UpdateMySpEqMarker( ref mDObjs, eqIds, spIds );
        }

        // Refresh Sort from memory
		Singleton<UserStatus>.GetInstance().SetSortCategory = UserStatus.SortCategory.Support;
        // The stored setting is read before the sort condition is reinitialised with 0, so it can
        // be restored once the saved selection has been applied.
        int sortSetting = Singleton<UserStatus>.GetInstance().SortType;

		mSortMethodFilter = new MenuSortCondition.SortMethod[]{
			MenuSortCondition.SortMethod.Rarity,
			MenuSortCondition.SortMethod.Atk,
			MenuSortCondition.SortMethod.SpAtk,
			MenuSortCondition.SortMethod.Def,
			MenuSortCondition.SortMethod.SpDef };
		mSortTypeFilter = new MenuSortCondition.Type[]{
			MenuSortCondition.Type.Sword,
            MenuSortCondition.Type.Hammer,
            MenuSortCondition.Type.Staff,
            MenuSortCondition.Type.Armor,
            MenuSortCondition.Type.Helmet,
            MenuSortCondition.Type.Ring,
            MenuSortCondition.Type.Amulet };

		// clear order to force select ascend rarity
		MenuSortCondition.EnableSetting setting = new MenuSortCondition.EnableSetting(
			new MenuSortCondition.SortMethod[]{ MenuSortCondition.SortMethod.Rarity },
			mSortTypeFilter,
			null,
			new MenuSortCondition.Order[1]);
		
		Singleton<UserStatus>.GetInstance().SetSortCategory = UserStatus.SortCategory.Support;
		MenuController.mMenuSortCondition.Init(
				MenuSortCondition.WIN_TYPE.EQUIP,
				0,
				setting,
                null
                );

		// sort the card //
		FilterNPopulateCardList ();

		// reset to defualt
		CardObjHolder.ResetSelections( mDObjs, mFilteredDObjs, mVObjs, null,
            true // reset DObj
            );

		// Loop Initial Setting //
		mSelections = new List<CardData>();

        // now initialize the selection
		UserStatus st = Singleton<UserStatus>.GetInstance();
		int now = st.actorEquiped.now;

		PlayerData.SupportEquipSheet sheet = st.actorEquiped.supports[now];

		// Each nonzero id in the saved sheet is matched by a linear scan of mDObjs, and an id with
		// no cached card leaves j equal to mDObjs.Count and is skipped; e.g. sheet ids [5, 0, 9]
		// with only card 5 cached selects just card 5.
		for (int i = 0; i < sheet.id.Count; ++i)
        {
            if (sheet.id[i] == 0)
                continue;

            int j = 0;
            foreach ( var dobj in mDObjs )
            {
                if ( dobj.mCardData.id == sheet.id[i] )
                    break;
                j++;
            }
            
            if ( j >= mDObjs.Count )
                continue;
            CardObjHolder.SelectCardNew( mVObjs, ref mSelections, mDObjs[j], mDObjs, mFilteredDObjs );
		}

		// assign the modified setting
		MenuController.mMenuSortCondition.Init(
            MenuSortCondition.WIN_TYPE.EQUIP, sortSetting, setting,
			// no more disable type or attribute
			new MenuSortCondition.EnableSetting(
				new MenuSortCondition.SortMethod[]{
					MenuSortCondition.SortMethod.Rarity,
                    MenuSortCondition.SortMethod.Atk,
                    MenuSortCondition.SortMethod.SpAtk,
                    MenuSortCondition.SortMethod.Def,
                    MenuSortCondition.SortMethod.SpDef }, mSortTypeFilter, null, null)
            );

		{
            // GenCardList passes false, so the list is repopulated without comparing against the
            // stored SortType.
            GenCardList();

            CardObjHolder.UpdateScrollAreaHack(mScrollAreaHackWidget, 0);
            mUiScrollView.ResetPositionHack();

            UpdateState();
		}
	}

	/// <summary>
	/// Opens the sort window with the stored setting, using a Rarity-only default when the stored
	/// value is 0; closing it calls the parameterless SortWinClose.
	/// </summary>
	public void SetSortType()
	{
		// sort the card
		UserStatus us = Singleton<UserStatus>.GetInstance();
        us.SetSortCategory = UserStatus.SortCategory.Support;
		int s = us.SortType;
		// sorted in new game
		if (s == 0)
			s = new MenuSortCondition.EnableSetting(new MenuSortCondition.SortMethod[]{
					MenuSortCondition.SortMethod.Rarity },
                    new MenuSortCondition.Type[]{}, new MenuSortCondition.Attribute[]{},
				new MenuSortCondition.Order[1]).mSetting;

		MenuController.mMenuSortCondition.Show(
			MenuSortCondition.WIN_TYPE.EQUIP, s,
			new MenuSortCondition.EnableSetting(mSortMethodFilter, mSortTypeFilter, null, null),
            new MenuSortCondition.ForceActivateSetting(null, null, null, null),
                new RequestManager.RequestCb(this.SortWinClose)
            );
	}

	void GenCardList()
	{
		SortWinClose( false );
	}

	void SortWinClose()
	{
		this.SortWinClose( true );
	}
	
	/// <summary>
	/// With checkSortCondition, an unchanged window setting returns early and leaves the list as it
	/// is, while a changed one is stored in UserStatus under the Support category before
	/// repopulating.
	/// </summary>
	void SortWinClose( bool checkSortCondition )
	{
		if (checkSortCondition)
		{
			// check apply or not by sort setting changed
			Singleton<UserStatus>.GetInstance().SetSortCategory = UserStatus.SortCategory.Support;
			if ( Singleton<UserStatus>.GetInstance().SortType == MenuController.mMenuSortCondition.GetSortSetting() ) {
				return;
			}
			Singleton<UserStatus>.GetInstance().SortType = MenuController.mMenuSortCondition.GetSortSetting();
		}

		Singleton<UserStatus>.GetInstance().SetSortCategory = UserStatus.SortCategory.Support;
		FilterNPopulateCardList ();
        mUiScrollView.ResetPositionHack();
        CardObjHolder.UpdateScrollAreaHack( mScrollAreaHackWidget, 0);
	}

    /// <summary>
    /// Sorts the full mDObjs by the current condition and direction, then PopulateCardList fills
    /// mFilteredDObjs and the views through the type and attribute filters, with greyIsEquiped set,
    /// greyIsEqByOthers cleared and NoCardCb as the empty-list callback.
    /// </summary>
    void FilterNPopulateCardList()
    {
        CardObjHolder.DetroyRemoveEqCard(mDObjs);

		CollectionSort<CardDetail>.Sort( mDObjs, MenuController.mMenuSortCondition.GetSortCondition(MenuController.mMenuSortCondition.IsOrderAsc() ));

        CardObjHolder.PopulateCardFilters filters = new CardObjHolder.PopulateCardFilters();
        filters.limitShowTypes = MenuController.mMenuSortCondition.GetTypeFilter(MenuSortCondition.WIN_TYPE.EQUIP);
        filters.limitShowAttribute = MenuController.mMenuSortCondition.GetAttributeFilter();
        filters.mAsc = MenuController.mMenuSortCondition.IsOrderAsc();
        filters.greyIsEqByOthers = false;
        filters.greyIsEquiped = true;
        filters.hideCost999 = true;

        filters.eqIds = Singleton<UserStatus>.GetInstance().equipCardIds;
        filters.allEqIds = Singleton<UserStatus>.GetInstance().allCardIdsButCurrentSet;
        filters.spEqIds = Singleton<UserStatus>.GetInstance().supportEquipCardIds;

        filters.limitShowAttribute = MenuController.mMenuSortCondition.GetAttributeFilter();
        filters.mAsc = MenuController.mMenuSortCondition.IsOrderAsc();

        filters.showAddOnIndicator = true;

        // Equip and support markers are refreshed from the same id lists given to the filters,
        // before populating.
        CardObjHolder.UpdateMySpEqMarker( ref this.mDObjs, filters.eqIds, filters.spEqIds);
        CardObjHolder.PopulateCardList( this.gameObject, mDObjs, mVObjs, mFilteredDObjs,
                filters,
                null, new CardObjHolder.CardHolderNoItemDlg(this.NoCardCb) );
    }

	void NoCardCb()
	{
		Debug.Log("SelArm");
	}

	/// <summary>
	/// select or deselect card
	/// </summary>
	/// <param name="go">clicked button</param>
	/// <param name="obj">CardDetail</param>
	public void SelectCard(GameObject go, System.Object obj)
	{
		// prevent touch when outro/intro playing
		if (mScrollPanel.alpha != 1f)
			return;
        
        if ( obj == null )
        {
            Debug.LogError( go.name + "; not clickable" );
            return;
        }
        
		CardDetail cd = (CardDetail) obj;

		// SelectCardNew toggles the card in mSelections and updates the views, and UpdateState
		// then recomputes the stat labels from the new selection.
		bool ag = CardObjHolder.SelectCardNew( mVObjs, ref mSelections, cd,
                mDObjs, mFilteredDObjs
                );
        
        UpdateState();
	}

    /// <summary>
    /// Totals the support stats of mSelections: base values from GetSupport, the set bonus from
    /// GetSupportBonus for the current equipment sheet, and the add-on buffs of each selected card.
    /// </summary>
    void UpdateState()
    {
        StdId.StdIdTypeDef eqCategory = StdId.StdIdTypeDef.Unset;
        CardData.ATTRIBUTE eqAttr = CardData.ATTRIBUTE.NO;
        CardData.ATTRIBUTE eqAttr1 = CardData.ATTRIBUTE.NO;
        CardData.ATTRIBUTE eqAttr2 = CardData.ATTRIBUTE.NO;

        var userStatuss = Singleton<UserStatus>.GetInstance();
        int now = userStatuss.actorEquiped.now;

        int s_attack;
        int s_matk;
        int s_def;
        int s_mdef;

        int bonus;
        int s_bonus_atk, s_bonus_matk, s_bonus_def, s_bonus_mdef;
        int sum;

        SupportDeckManager.GetSupport( mSelections.ToArray(),
                out s_attack,
                out s_matk,
                out s_def,
                out s_mdef );

        bonus = SupportDeckManager.GetSupportBonus(
                userStatuss.actorEquiped.sheet[now],
                mSelections.ToArray(),
                out s_bonus_atk, out s_bonus_matk, out s_bonus_def, out s_bonus_mdef );

        s_attack += s_bonus_atk;
        s_matk += s_bonus_matk;
        s_def += s_bonus_def;
        s_mdef += s_bonus_mdef;

        userStatuss.GetEquipedInfo( out eqCategory, out eqAttr, out eqAttr1, out eqAttr2 );

        float paramAddON = 0;
        float paramAtk = 0;
        float paramMAtk = 0;
        float paramDef = 0;
        float paramMDef = 0;

        foreach ( var card in mSelections )
        {
            if ( card == null || card.addon == null )
                continue;
            for ( int i = 0, n = card.addon.Count; i < n; i++ ) {
                userStatuss.CalcCardBuff( card.addon[i].type, card.addon[i].power,
                        ref paramAddON, ref paramAtk, ref paramDef, ref paramMAtk, ref paramMDef,
                        eqCategory, eqAttr, eqAttr1, eqAttr2 );
            }
        }

        // Add-on buffs accumulate as floats and are scaled by game parameter 96, then truncated to
        // int per stat; e.g. paramAtk 12.5 with a factor of 0.5 adds 6 to s_attack.
        float conAddON = GameParam.getFloat(96);
        s_attack += (int)(paramAtk * conAddON);
        s_matk += (int)(paramMAtk * conAddON);
        s_def += (int)(paramDef * conAddON);
        s_mdef += (int)(paramMDef * conAddON);

        sum = s_attack + s_matk + s_def + s_mdef;

        // return
        mSpNum.text = mSelections.Count.ToString() + "/" + SupportDeckManager.GetSupportSlotNumber();
        mSpTotal.text = sum.ToString();
        mSpAtk.text =  s_attack.ToString();
        mSpMatk.text =  s_matk.ToString();
        mSpDef.text =  s_def.ToString();
        mSpMdef.text = s_mdef.ToString();
        if (bonus > 0)
             mSetBonusInfor.SetActive(true);
        else
            mSetBonusInfor.SetActive(false);

    }
	

    public void SelectCardCommit()
    {
        SetEnd();
    }

    public void ResetViewState()
    {
    }


	/// <summary>
	/// Opens the card detail.
	/// </summary>
	/// <param name="go">clicked button</param>
	/// <param name="obj">CardDetail</param>
	void DetailCardNew(GameObject go, System.Object obj)
	{
        if (obj == null)
        {
            Debug.LogError(go.name + "; not clickable");
            return;
        }
        CardDetail cd = (CardDetail)obj;
		CardData cdata = cd.mCardData;
        // LockUnLockUpdate is handed over as the detail view's callback.
        CardObjHolder.DetailCard(cdata, true, LockUnLockUpdate);
	}

    void DetailCard( int _id)
    {
        CardObjHolder.DetailCard(_id, true, LockUnLockUpdate);
    }

    /// <summary>
    /// Ignores the passed card and redraws the current view objects from mFilteredDObjs.
    /// </summary>
    void LockUnLockUpdate(CardData cd)
    {
        CardObjHolder.UpdateCurrentCards(gameObject,
                mScrollPanel, mVObjs, mFilteredDObjs,
                null, null);
    }

	/// <summary>
	/// Sets the type of the mask/filter.
	/// </summary>
	/// <param name="equip_item_type">selected equipment type</param>
	public void SetMaskType(CardData.TYPE equip_item_type)
	{
		mMask = equip_item_type;
	}
	
	/// <summary>
	/// Set animation tweener for entering window.
	/// </summary>
	void SetBeginAnim()
	{
        // These CardObjHolder statics are shared with other card menus, so entering sets
        // multi-select support mode capped at the player's sslot, and SetEndAnim puts them back.
        CardObjHolder.mode = CardObjHolder.MODE.MULTI;
        CardObjHolder.mDispMode = CardObjHolder.DISP_MODE.SUPPORT;
        CardObjHolder.MaxSelectable = Singleton<UserStatus>.GetInstance().playerState.sslot;
        
		// reset to initial state
		foreach (var t in ActiveTweeners) {
			// Each tweener is played forward and rewound so it starts from its first frame.
			t.Play(true);
			t.ResetToBeginning();
		}
		
		// The card list slides in from x 1200, the sort frame drops from y 360 to 257 and the
		// guard mask fades from 0.01 to 0.75, all over 0.5 seconds.
		SetTweenPosition(mCardListPosObj, ref mCardListAnim, new Vector3(1200,0,0), Vector3.zero, 0.5f, UITweener.Method.EaseIn);
		SetTweenPosition(mSortFrameObj, ref mSortFrameAnim, new Vector3(393, 360, 0), new Vector3(393, 257, 0), 0.5f, UITweener.Method.EaseIn);
		SetTweenAlpha(mGuardMaskObj, ref mGuardMaskAnim, 0.01f, 0.75f, 0.5f, UITweener.Method.EaseIn);

		ActivateConfirmBtn( true, true );
		// Cleared so a confirm from an earlier opening does not carry into this one.
		mIsConfirm = false;
	}
	
	/// <summary>
	/// Sets the animation tweener for ending window.
	/// </summary>
	void SetEndAnim()
	{
        KeyboardGamepad.DisableTillNextView();

		foreach (var t in ActiveTweeners) {
			t.Play(false);
			t.ResetToBeginning();
		}
		
		// Reverses the enter motion, except that the list leaves toward x -1200 instead of
		// returning to 1200.
		SetTweenPosition(mCardListPosObj, ref mCardListAnim, Vector3.zero, new Vector3(-1200,0,0), 0.5f, UITweener.Method.EaseIn);
		SetTweenPosition(mSortFrameObj, ref mSortFrameAnim, new Vector3(393, 257, 0), new Vector3(393, 360, 0), 0.5f, UITweener.Method.EaseIn);
		SetTweenAlpha(mGuardMaskObj, ref mGuardMaskAnim, 0.75f, 0.0f, 0.5f, UITweener.Method.EaseIn);

		// When the guard-mask fade ends, EventSetActiveFalse is called by name, and the true
		// argument adds it as a one-shot delegate.
		EventDelegate ed = new EventDelegate();
		ed.Set(this, "EventSetActiveFalse");
		EventDelegate.Add(mGuardMaskAnim.onFinished, ed, true);

        // Restores the shared CardObjHolder display mode and selection cap for the other menus.
        CardObjHolder.mDispMode = CardObjHolder.DISP_MODE.NORMAL;
        CardObjHolder.MaxSelectable = GameData.SEL_CARD_MAX;

		// The sheet is sent as the exit starts, and only after the confirm button was clicked.
		if ( mIsConfirm )
			SendSupport();
	}
	
	/// <summary>
	/// Overwrites the current support sheet's ids with the padded list from GetSelections, then
	/// sends that sheet through RequestManager with no callback.
	/// </summary>
	public void SendSupport()
	{
		UserStatus us = Singleton<UserStatus>.GetInstance();
		int now = us.actorEquiped.now;
		us.actorEquiped.supports[ now ].id = GetSelections();

        MonoSingleton<RequestManager>.GetInstance().
            RequestOrderSupportDeck(now, us.actorEquiped.supports[now], true, null);
	}
	
	/// <summary>
	/// The end callback receives mSelections only after a confirm, and a cancel just hides the
	/// menu; clearing m_isDecide lets SetEnd play the exit again next time.
	/// </summary>
	public void EventSetActiveFalse()
	{
		Log.d(name + ": Set Active false.");
		if (mEndCallback != null && mIsConfirm)
		{
			mEndCallback(mSelections);
		}
		m_isDecide = false;
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Always returns ten ids, padding empty slots with 0 and dropping selections past the tenth;
	/// e.g. three selections a, b, c give [a, b, c, 0, 0, 0, 0, 0, 0, 0]. InitCardList skips those
	/// 0 entries when restoring.
	/// </summary>
	public List<long> GetSelections()
	{
        List<long> _cards = new List<long>();
		for (int i = 0; i < 10; i++)
        {
            if ( i >= mSelections.Count ) {
                _cards.Add( 0 );
                continue;
            }
            _cards.Add( mSelections[i].id );
        }

		return _cards;
	}
	
	/// <summary>
	/// Releases each view object and drops the references to scene objects and tweeners.
	/// </summary>
	void OnDestroy()
	{
		for (int i = 0, n = mVObjs.Length; i < n; i++) {
			mVObjs[i].Uninit();
		}
		m_camera = null;
		m_cardPrefab = null;
		mCardListObj = null;
		mCardListPosObj = null;
		mGuardMaskObj = null;
		mSortFrameObj = null;

		mCardListAnim = null;
		mSortFrameAnim = null;
		mGuardMaskAnim = null;
		if (ActiveTweeners != null) {
			for (int i = 0, n = ActiveTweeners.Length; i < n; i++) {
				ActiveTweeners[i] = null;
			}
			ActiveTweeners = null;
		}
		
		mScrollPanel = null;
        mUiScrollView = null;
    }

	/// <summary>
	/// Shown and hidden states are the exact y values -278 and -370, so asking for the current
	/// state does nothing. Hiding only moves the button down, and it stays active. With immediate,
	/// the position is set at once and the 0.2 second tween then has no distance to cover.
	/// </summary>
	public void ActivateConfirmBtn( bool endabled, bool immediate = false )
	{
		Vector3 pos = mConfirmBtn.transform.localPosition;

		if ( endabled )
		{
			if ( pos.y == -278f )
				return;
			mConfirmBtn.SetActive( endabled );
			pos.y = -278f;
		}
		else
		{
			if ( pos.y == -370f )
				return;
			pos.y = -370f;
		}
		
		if (immediate)
			mConfirmBtn.transform.localPosition = pos;
		TweenPosition.Begin(mConfirmBtn, 0.2f, pos).Play();
	}

	/// <summary>
	/// Only flags the confirm before handing back to MenuEquipMain; the send in SetEndAnim and the
	/// end callback both depend on this flag.
	/// </summary>
	void ConfirmClicked(GameObject btn)
	{
		mIsConfirm = true;

		m_equipMain.BackToSupportMode();
    }

}
