/*
 * Drives the map screen's header and side controls: a header panel that eases vertically between
 * shown and hidden, the level, EXP and STP readouts, a boost panel, seven side menus, two small
 * buttons that slide in from the left, and the area background texture. Awake looks up the child
 * widgets and parks the header and slide buttons at their hidden values. Callers then use SetData,
 * SetBegin/SetEnd and the SetActiveBtn* methods to change ease targets. Update advances every ease
 * each frame and writes the results back to the transforms. STP and the boost panel are refreshed
 * every frame from the UserStatus singleton, while level and EXP change only when SetData runs.
 */
using UnityEngine;
using System;

// =============================================================
// 右上+左下の背景
// 
// 右上が タイトルなど
// 左下が ワールドマップによって変化する背景
// =============================================================
public class MapBg : MenuBase
{
    /// <summary>
    /// Found by object name in Awake; button clicks are forwarded to it, and its step decides which
    /// slide buttons may appear.
    /// </summary>
    private MapController	m_controller;

    public Transform m_refreshBtn;
    public Transform m_2FriendBtn;
    /// <summary>
    /// 更新ボタンのイーズ
    /// </summary>
    private CustomEase.EaseVal	m2FriendBtnEv;
    private CustomEase.EaseVal	mRefreshBtnEv;
    /// <summary>
    /// The x positions the refresh and friend buttons ease between; both buttons share these two
    /// values.
    /// </summary>
    private readonly float mRefreshBtnOutX = -200.0f;
    private readonly float mRefreshBtnInX = 65.0f;	

    private Texture mInitBgTex;
    private UITexture		m_bgTex;
    private TextureAssetCallBack m_bgCb;
    public Texture			texBgSystem;

    // ヘッダー表示
    private Transform		m_trHead;
    private UISprite		m_btnReturn;
    private BoostInfo		mBoostInfo;
    /// <summary>
    /// Local y of the header when hidden; the header eases between 0 (shown) and this value, and
    /// isHidden, SetEnd and SetEndAnim compare against it.
    /// </summary>
    private readonly float 	mHiddenX = 178.0f;

    // フッター表示
    /// <summary> ひとりであそぶ </summary>
    public MapSideMenu m_btnSingle;
    /// <summary> みんなであそぶ </summary>
    public MapSideMenu m_btnMulti;
    public MapSideMenu m_closedMulti;
    public MapSideMenu m_btnSp;
    public MapSideMenu m_closedSp;
    /// <summary> じゅんびちゅう </summary>
    public MapSideMenu m_btnJoin;
    public MapSideMenu m_closedJoin;

    private UISprite	m_gageExp;
    private UISprite	m_gageStp;

    private UILabel 	m_strWorldTitle;

    private CustomEase.EaseVal mHeadYEv;

    // ステータス表示リニューアルでList. 表示
    private	Transform		mTrExpRemain;
    /// <summary>
    /// Remain marker x when the remaining EXP has one digit; each extra digit adds the span below.
    /// </summary>
    private readonly float	EXP_REMAIN_LOC_OFS = -32.0f;
    private readonly float	EXP_REMAIN_LOC_SPAN = -17.26f;

    private ImageLabel  mStrExpImageText;
    private ImageLabel  mStrStpImageText;
    private ImageLabel  mStrLvImageText;
    private ImageTimeLabel  mStrStpTimeText;

    // =============================================================
    // 初期化
    // =============================================================
    public static void CalcBoostTime(UserStatus us, out bool hasBoost, out string strRemain)
    {
        // A null status or state reports no boost and a null remaining string.
        if (us == null || us.playerState == null)
        {
        	strRemain = null;
        	hasBoost = false;
            return;
        }

        long	boostTime = us.playerState.boostTime;
        bool	isRemain = Utility.GetRemainTime(boostTime, out strRemain);

        // A GetRemainTime result of false is read as the boost still running, and a zero boostTime
        // means none was set, so only a nonzero time with a false result counts as active;
        // MapBoostList.Update reads a true result the same way, as expired.
        if (boostTime != 0 && !isRemain)
        {
            hasBoost = true;
        }
        else
        {
            hasBoost = false;
        }
    }

    void OnDestroy()
    {
    	m_bgCb = null;
        mInitBgTex = null;
    }

    // =============================================================
    // Awake
    // =============================================================
    void Awake()
    {
        // Awake resolves every widget once; later methods use these fields without null checks,
        // except SetStp, which tests mStrStpTimeText so calls made before Awake return early.
        m_controller = GameObject.Find("MapController").GetSafeComponent<MapController>();
        Transform	tr = null;

        // -------------------------------------------------------------
        // BG表示
        // -------------------------------------------------------------
        tr = ArpgExtensions.SafeFind(transform, "Bg");
        m_bgTex = tr.GetSafeComponent<UITexture>();
        
        // ヘッダ表示
        mHeadYEv = new CustomEase.EaseVal(mHiddenX);
        m_trHead = ArpgExtensions.SafeFind(transform, "Head");
        tr = ArpgExtensions.SafeFind(m_trHead, "ReturnPanel/BtnReturn");
        // The header starts at its hidden value (178), so the first OpenBtnReturn animates it down
        // to 0.
        m_trHead.transform.localPosition = new Vector3(0.0f, mHeadYEv.Get(), 0.0f);
        m_btnReturn	= tr.GetSafeComponent<UISprite>();
        tr = ArpgExtensions.SafeFind(m_trHead, "HomeInfo/Boost/BtnBoost");

        Transform trBoostRoot = ArpgExtensions.SafeFind(m_trHead, "HomeInfo/Boost/BoostInformation");
        // BoostInfo parks its panel hidden on construction and afterwards shows or hides it by
        // itself as the boost state changes.
        mBoostInfo = new BoostInfo(trBoostRoot);

        // -------------------------------------------------------------
        // ステータス表示リニューアルでList. 表示
        // -------------------------------------------------------------
        tr = ArpgExtensions.SafeFind(m_trHead, "StrLv");
        mStrLvImageText = new ImageLabel(tr);       

        tr = ArpgExtensions.SafeFind(m_trHead, "GageExp");
        m_gageExp = tr.GetComponent<UISprite>();

        tr = ArpgExtensions.SafeFind(m_trHead, "StrExp");
        {
            mStrExpImageText = new ImageLabel(tr);
            mTrExpRemain = ArpgExtensions.SafeFind(tr, "Remain");
        }

        tr = ArpgExtensions.SafeFind(m_trHead, "GageStp");
        m_gageStp = tr.GetComponent<UISprite>();

        tr = ArpgExtensions.SafeFind(m_trHead, "StrStpTime");
        mStrStpTimeText = new ImageTimeLabel(tr);

		tr = ArpgExtensions.SafeFind(m_trHead, "StrStp");
        mStrStpImageText = new ImageLabel(tr);

        // -------------------------------------------------------------
        // 各ボタン
        // -------------------------------------------------------------
		tr = ArpgExtensions.SafeFind(m_trHead.transform, "HomeInfo/Title");
        m_strWorldTitle = tr.GetComponent<UILabel>();

        // All seven side menus are initialized here; later, SetActiveBtn and SetEndAnim only call
        // Show and Hide on them.
        m_btnSingle.Init();
		m_btnMulti.Init();
		m_closedMulti.Init();
		m_btnSp.Init();
		m_closedSp.Init();
		m_btnJoin.Init();
		m_closedJoin.Init();

        // The refresh button starts inactive, with both its position and its ease at x -200, so a
        // later To toward 65 slides it in from -200.
        m_refreshBtn.gameObject.SetActive(false);
        Vector3 v = m_refreshBtn.localPosition;
        v.x = mRefreshBtnOutX;
        m_refreshBtn.localPosition = v;
        mRefreshBtnEv = new CustomEase.EaseVal(mRefreshBtnOutX);
        // Clicks go straight to MapController.RefreshJoinDungeons.
        EventListener.Get(m_refreshBtn.gameObject).mOnClick = RefreshJoinDungeons;

        // The friend button is parked the same way and shares the refresh button's out x.
        m_2FriendBtn.gameObject.SetActive(false);
        v = m_2FriendBtn.localPosition;
        v.x = mRefreshBtnOutX;
        m_2FriendBtn.localPosition = v;
        m2FriendBtnEv = new CustomEase.EaseVal(mRefreshBtnOutX);
        EventListener.Get(m_2FriendBtn.gameObject).mOnClick = Jump2FriendScene;
    }
    /// <summary>
    /// 参加可能クエストを再取得する.
    /// </summary>
    /// <param name="go"></param>
    private void RefreshJoinDungeons(GameObject go)
    {
        m_controller.RefreshJoinDungeons();
    }

    private void Jump2FriendScene(GameObject go)
    {
        m_controller.Jump2FriendScene();
    }

    // =============================================================
    // ビヘイビア
    // =============================================================
    public void SetBegin()
    {
        SetBeginAnim();
    }

    // =============================================================
    // 更新
    // =============================================================
    private void Update()
    {
        // -------------------------------------
        // ヘッダ 
        // -------------------------------------
        UserStatus	us	= Singleton<UserStatus>.GetInstance(); 
		// Until playerBasic is present nothing here runs, including the eases, so any pending
		// slides stay frozen.
		if( us.playerBasic == null	)
		{
            return;
        }

		// STP is refreshed every frame so the heal countdown ticks without waiting for SetData.
		SetStp( us );
		
		// ブースト
		mBoostInfo.Step( us );
		
		// Step returns true while the ease is moving; each new value is copied to the header's
		// local y.
		if( mHeadYEv.Step() )
		{
			Vector3 v	= m_trHead.transform.localPosition;
			v.y			= mHeadYEv.Get();
			m_trHead.transform.localPosition = v;
			
			// 下へ降りきったらイベントを呼ぶ.
			if (v.y == 100.0f)
			{
				EventSetActiveFalse();
			}
		}

        // 更新ボタンのイーズアウト
        if (mRefreshBtnEv.Step())
        {
            // After the eased x equals the out value exactly, the button is deactivated;
            // SetActiveBtnJoin reactivates it whenever it picks a target, so deactivation is left
            // to this check.
            Vector3 v = m_refreshBtn.localPosition;
            v.x = mRefreshBtnEv.Get();
            m_refreshBtn.localPosition = v;
            if (v.x == mRefreshBtnOutX)
            {
                m_refreshBtn.gameObject.SetActive(false);
            }
        }

        // Same handling for the friend button, which uses the refresh button's out x.
        if (m2FriendBtnEv.Step())
        {
            Vector3 v = m_2FriendBtn.localPosition;
            v.x = m2FriendBtnEv.Get();
            m_2FriendBtn.localPosition = v;
            if (v.x == mRefreshBtnOutX)
            {
                m_2FriendBtn.gameObject.SetActive(false);
            }
        }

    }


    // =============================================================
    // データセット
    // =============================================================
    public void SetData( bool isGuild = false )
    {
		// Without a player state, the header keeps its previous values and an error is logged.
		UserStatus	us = Singleton<UserStatus>.GetInstance();

		PlayerData.State state = us.playerState;
		if(state == null)
		{
			Dorbetor.Log.e("Player State is not received. at " + name);
			return;
		}

        // -------------------------------------
        // ヘッダ
        // -------------------------------------
		// ブースト
        mBoostInfo.SetBoostTime(us);

        // -------------------------------------------------------------
        // ステータス表示リニューアルでList. 表示
        // -------------------------------------------------------------
		// PLAYER LEVEL
        mStrLvImageText.SetTextReverse(state.level.ToString());        	

		// EXP -> 次のレベルの必要EXP
		int 	expRemine 	= state.expMax - state.exp;
		// Example: exp 30 of expMax 120 gives 90 remaining and progress 0.25; the progress is
		// clamped into 0..1 below before it scales the gauge.
		float	expProgress	= (float)state.exp / state.expMax;
        // When the level is at or beyond the number of playerRank entries, the remaining EXP shows
        // 0 while the gauge still uses the raw ratio.
        if (GameData.playerRank.Count <= us.playerState.level)
        {
            expRemine = 0;
        }
		// EXP 進捗
		if (1.0f < expProgress) {
			expProgress = 1.0f;
		} 
		else
		if (0.0f > expProgress) {
			expProgress = 0.0f;
		}

		mStrExpImageText.SetText(expRemine);

		// 下記の位置を修正
		Vector3	gagePos   = mTrExpRemain.localPosition;
		gagePos.x = EXP_REMAIN_LOC_OFS;
		// Shifts the Remain marker left by one span per extra digit: for 345 the loop passes at 10
		// and at 100, giving -32 + 2 × -17.26 = -66.52; values 0 to 9 keep -32.
		for( int prev = 10; expRemine > prev - 1; prev *=10)
		{
			gagePos.x += EXP_REMAIN_LOC_SPAN;
		}
		
		mTrExpRemain.localPosition = gagePos;
		
		// EXP ゲージの進捗を修正
		m_gageExp.transform.localScale = new Vector3 (expProgress, 1f, 1f);
		
		// -------------------------------------------------------------
		// STP   
		// -------------------------------------------------------------
		SetStp( us );
    }

    public bool isHidden
    {
        // Compares the header's current value, not its target, so this is false while the header
        // is still animating.
        get { return mHeadYEv.Get() == mHiddenX; }
    }

    // =============================================================
    // アニメーション
    // =============================================================
    public void SetEnd()
    {
        // Returns early when inactive or when the header is already heading to hidden, so repeated
        // calls do nothing.
        if (!gameObject.activeSelf || mHeadYEv.GetTo() == mHiddenX)
			return;

        // Both slide buttons ease out over 0.3 s; Update deactivates each one when it arrives.
        m2FriendBtnEv.To(mRefreshBtnOutX, 0.3f);
        mRefreshBtnEv.To(mRefreshBtnOutX, 0.3f);

        SetEndAnim();
    }

    private void SetBeginAnim()
    {
        // STP is refreshed even when the header is already shown or heading there, in which case
        // the method stops here.
        SetStp(Singleton<UserStatus>.GetInstance());
		if (mHeadYEv.GetTo() == 0.0f)
			return;
        
		// The header eases to 0 over 0.5 s.
		OpenBtnReturn();
    }

    private void SetEndAnim()
    {
        if (mHeadYEv.GetTo() == mHiddenX)
			return;
		
		// Hides every side menu, both the real and the closed variants, then sends the header to
		// its hidden value over 0.25 s.
		m_btnSingle.Hide ();
		m_btnMulti.Hide ();
		m_closedMulti.Hide ();
		m_btnSp.Hide ();
		m_closedSp.Hide ();
		m_btnJoin.Hide ();
		m_closedJoin.Hide ();
        CloseBtnReturn();
    }

	// (イベント) 決定状態を解除する.
	public void EventSetActiveFalse()
	{
		// Update calls this when the header's eased y equals exactly 100.
		m_isDecide = false;
	}

    public void OpenBtnReturn()
    {
        mHeadYEv.To(0.0f, 0.5f);
    }

    public void CloseBtnReturn()
    {
        mHeadYEv.To(mHiddenX, 0.25f);
    }

    public void SetAreaBg(string bgName)
    {
        bool request = false;
        // A load is requested when no texture is set or when the current texture's name differs
        // from bgName; a matching name keeps the current texture.
        if (m_bgTex.mainTexture)
        {
            if (m_bgTex.mainTexture.name.CompareTo(bgName) != 0)
            {
                request = true;
            }
        }
        else
        {
            request = true;
        }

        if (request)
        {
            // The texBgSystem name is checked first, and that texture is assigned directly with no
            // asset load.
            if (bgName.CompareTo(texBgSystem.name) == 0)
            {
                m_bgTex.mainTexture = texBgSystem;
            }
            else
            {
                if (m_bgCb != null)
                {
                    // The previous callback is marked stopped before it is replaced, so only the
                    // newest request is left unflagged.
                    m_bgCb.stop = true;
                }
                // Loads from the Map folder with a .jpg suffix; for example, bgName "forest"
                // becomes "Map/forest.jpg".
                m_bgCb = new TextureAssetCallBack(ref m_bgTex, bgName,  "Map/" + bgName + ".jpg", null, true, TextureAssetCallBack.KiraEffect.None);
            }
        }
    }

    public void SetAreaBg(int _worldId, int _areaId)
    {
        // World id 1000 is looked up under 99 in playerAreas.
        if (_worldId == 1000)
        {
            _worldId = 99;
        }

        // An unknown area leaves the current background unchanged.
        if (!Singleton<UserStatus>.GetInstance().playerAreas[_worldId].ContainsKey(_areaId))
        {
            return;
        }
        SetAreaBg(Singleton<UserStatus>.GetInstance().playerAreas[_worldId][_areaId].fileBg);
    }

    public void SetWorldTitle(string _title)
    {
        m_strWorldTitle.text = _title;
    }

    private void SetStp(UserStatus us)
    {
        if (mStrStpTimeText == null || us.playerState == null)
        {
            return;
        }

        // -------------------------------------
        // STP
        // -------------------------------------
        int prevStp = us.playerState.stpNow;
        float rateStp = us.playerState.stpRate;
        int maxStp = us.playerState.stpMax;

        long healSec = us.playerState.stpHealSec;
        long startTime = us.playerState.stpTime;

        // The gauge width comes from stpRate as stored, unlike the EXP gauge, which is clamped.
        m_gageStp.transform.localScale = new Vector3(rateStp, 1f, 1f);
        mStrStpImageText.SetText(prevStp + "/" + maxStp);
        if (prevStp < maxStp)
        {
            long elapSec = Utility.GetElapSec(startTime);
            // Seconds until the next heal: with healSec 180 and 200 s elapsed since stpTime, 200 %
            // 180 = 20, so 160 remain, shown as 2 and 40.
            long remainSec = healSec - (elapSec % healSec);

            mStrStpTimeText.SetText((int)(remainSec / 60), (int)(remainSec % 60));
        }
        else
        {
            // At or above max, the time label is called with no arguments.
            mStrStpTimeText.SetText();
        }
    }

    // assetを取得したかどうか
    public bool GetIsReceivedAssets()
    {
        // True once m_bgTex has any main texture, whether from texBgSystem or from an asset load.
        if (m_bgTex == null)
        {
            return false;
        }

        if (m_bgTex.mainTexture == null)
        {
            return false;
        }

        return true;
    }

    // -------------------------------------------
    // ボタン有効化
    // -------------------------------------------
    
    // 戻るボタン
	public void SetEnableBtnReturnEff(){}
	
	public void SetEnableBtnBoostEff(){}
	
	public void SetActiveBtnSingle( bool _isActive , float y=0f){
		SetActiveBtn( m_btnSingle , _isActive , y );
	}
	
	public void SetActiveBtnMulti(  bool _isActive  , float y=0f){
		
		// Content flag 11 selects either the real multi button or its closed variant; only the
		// chosen one is shown or hidden.
		if (Singleton< UserStatus >.GetInstance().GetIsOpenContent(11) ) {
			SetActiveBtn( m_btnMulti , _isActive , y );
		} else {
			SetActiveBtn( m_closedMulti , _isActive , y );
		}
    }
	
	public void SetActiveBtnSp(  bool _isActive  , float y=0f){
		// Content flag 12 chooses between the real and closed special buttons in the same way.
		if (Singleton< UserStatus >.GetInstance().GetIsOpenContent(12) ) {
			SetActiveBtn( m_btnSp , _isActive , y );
		} else {
			SetActiveBtn( m_closedSp , _isActive , y );
		}
    }
	
	/// <summary>
	/// Boss部屋に入っている時は、第二オレオレクエストボタンを表示しない.
	/// </summary>
	public void SetActiveBtnJoin(  bool _isActive , float y = 0.0f , bool isBoss = false)
	{
		// Uses the same content flag as SetActiveBtnSp. The two slide buttons move opposite to the
		// join menu: hiding it (_isActive false) slides them in, subject to the controller's step.
		if (Singleton< UserStatus >.GetInstance().GetIsOpenContent(12))
		{
			SetActiveBtn(m_btnJoin, _isActive, y);
		    bool	show	= !_isActive;

		    bool refreshBtnShow = !_isActive;
			// 第二オレオレクエストを表示するか.
			if( m_controller.step != MapController.STEP.DUNGEON_CATEGORY && m_controller.step != MapController.STEP.AREA_SEL ) {
				// The friend button may slide in only during DUNGEON_CATEGORY or AREA_SEL.
				show = false;
			}

            m2FriendBtnEv.To(show ? mRefreshBtnInX : mRefreshBtnOutX, 0.3f);

			// Boss戦の時は、常時表示しない.
			m_2FriendBtn.gameObject.SetActive( !isBoss );

			
			if( m_controller.step != MapController.STEP.DUNGEON_CATEGORY )	{
				// The refresh button may slide in only during DUNGEON_CATEGORY.
				refreshBtnShow = false;
			}

			mRefreshBtnEv.To(refreshBtnShow ? mRefreshBtnInX : mRefreshBtnOutX, 0.3f);
			// Always activated here; Update deactivates it when an out-ease finishes.
			m_refreshBtn.gameObject.SetActive(true);
		} else {
			// When content 12 is closed, only the closed join menu changes and both slide buttons
			// keep their state.
			SetActiveBtn(m_closedJoin, _isActive, y);
		}
	}

	/// <summary>
	/// Boss戦リフレッシュボタンの有効化操作.
	/// </summary>
	public void SetBossRefreshBtn(bool _isActive)
	{
		// Boss戦リスト選択中でない時は、非表示.
		if( m_controller.step != MapController.STEP.DUNGEON_CATEGORY ) {
            // Outside DUNGEON_CATEGORY the button only eases out and stays active until Update
            // sees it arrive.
            mRefreshBtnEv.To(mRefreshBtnOutX, 0.3f);
		} else {
            mRefreshBtnEv.To(_isActive ? mRefreshBtnInX : mRefreshBtnOutX, 0.3f);
            // Here, a false _isActive deactivates the button at once, so its out-ease runs while
            // it is already hidden.
            m_refreshBtn.gameObject.SetActive(_isActive);
		}
	}

	// -------------------------------------------
	// 内部から
	// -------------------------------------------	
	private void SetActiveBtn( MapSideMenu btn, bool activite , float y)
	{
		// y is forwarded to Show only; the hide path ignores it.
		if (activite) {
			btn.Show( y );
		} else {
			btn.Hide ();
		}
	}


    // =============================================================
    // 内部クラス
    // =============================================================
    // ブーストボタン関連.
    private class BoostInfo
    {
        /// <summary>
        /// Slides the boost panel horizontally between 27.7 (shown) and 170 (hidden) and fades it
        /// with the ease's progress; mBoostOnOff records which way it was last sent, so Show and
        /// Hide run only when the state changes.
        /// </summary>
        private Vector3		mPos;
        private Transform 	mRoot;
        private UIWidget	mWgt;
        private CustomEase.EaseVal mXEv;
        private UILabel		mEffTitleLbl;
        private UILabel		mEffTimeLbl;
        /// <summary>
        /// The initializer value is overwritten with false in the constructor, matching the hidden
        /// start.
        /// </summary>
        private bool        mBoostOnOff = true;

        public BoostInfo(Transform root)
        {
            mRoot   = root;
            mPos    = mRoot.localPosition;

            mEffTitleLbl = root.BrutalFind("StrTitle", true).GetComponent<UILabel>();
            mEffTimeLbl = root.BrutalFind("StrTime", true).GetComponent<UILabel>();

            mWgt = root.GetComponent<UIWidget>();

            // The panel starts parked at x 170, transparent and inactive.
            mXEv = new CustomEase.EaseVal(170.0f);
            mPos.x = mXEv.Get();
            mRoot.localPosition = mPos;

            mWgt.alpha = 0.0f;
            mBoostOnOff = false;
            mRoot.gameObject.SetActive(false);
        }

        public void Show()
        {
            // The panel is activated before the ease starts so that Step can move and fade it in.
            mRoot.gameObject.SetActive(true);
            mXEv.To(27.7f, 0.5f);
        }
        public  void Hide()
        {
            mXEv.To(170.0f, 0.5f);
        }
        public  void Step(UserStatus us)
        {
            // The boost state is rechecked every frame, so expiry triggers Hide without any
            // outside call.
            SetBoostTime(us);

            if (mXEv.Step())
            {
                mPos.x = mXEv.Get();
                mRoot.localPosition = mPos;
                // Alpha is 1 minus the ease's directional progress; once it is exactly 0 the panel
                // is deactivated until Show reactivates it.
                mWgt.alpha = 1.0f - mXEv.GetDirectionalProgress();
                if (mWgt.alpha == 0.0f)
                {
                    mRoot.gameObject.SetActive(false);
                }
            }
        }

        public void SetBoostTime(UserStatus us)
        {
            if (us == null || us.playerState == null)
            {
                return;
            }
            string strRemain;
            bool hasBoost;
            MapBg.CalcBoostTime(us, out hasBoost, out strRemain);

			// Hide and Show fire only when the state changes; while a boost runs, both labels are
			// rewritten on every call.
			if (! hasBoost)
			{
				if (mBoostOnOff)
				{
                    Hide();
                    mBoostOnOff = false;
				}
            }
			else
			{
                if (!mBoostOnOff)
                {
                    Show();
                    mBoostOnOff = true;
                }
                mEffTimeLbl.text = strRemain;
                mEffTitleLbl.text = us.playerState.boostTitle;
            }
        }

    } // BoostInfo
}
