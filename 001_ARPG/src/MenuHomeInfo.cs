/*
 * Runs the home menu's rotating information banner and the popups around it. Update steps NO,
 * REQUEST, SHOW. Entering SHOW calls SetInfomation, which picks one message in priority order:
 * another player's join invitation, then a group chat message, then playerHomePub.infoList entries
 * in turn. It then plays MoveIn and delays MoveOut, and MoveOut's end callback
 * ChangeNextInfomation advances the entry and picks again. While in SHOW, UpdatePopup shows or
 * hides the home call window, handles ticket and LINE popups, and requests fresh popup data.
 * ClickJoin acts on the message now shown through clickBannerCb.
 */
using UnityEngine;

public class MenuHomeInfo : MonoBhvEx
{
    public void ClickJoin()
    {
        UserStatus userStatus = Singleton<UserStatus>.GetInstance();

        // Clicks are ignored before tutorial step 13.
        if (userStatus.playerBasic.tutorialStep < 13)
        {
            return;
        }
        // Checks join first, then chat, then the info list, the same priority SetInfomation uses
        // to choose the shown message.
        if (m_joinPopup != null)
        {
            if (m_joinPopup.action == PlayerData.HomePopup.ACT.JOIN)
            {
                m_homeCall.SetOpen(m_joinPopup ,true);
                SoundManager.GetInstance().PlayOneShot("Sound/SeSystem/sys_touch02");
            }
        }
        else if (m_chatPopup != null)
        {
            if (mClickBannerCb == null)
                Dorbetor.Log.e("mClickBannerCb is not setting.");

            mClickBannerCb(GameData.BANNER_ACTION.GROUP_CHAT, m_chatPopup.tid.ToString());
            SoundManager.GetInstance().PlayOneShot("Sound/SeSystem/sys_touch02");
        }
        else
        {
            if (mClickBannerCb == null)
                Dorbetor.Log.e("mClickBannerCb is not setting.");

            if (userStatus.playerHomePub.infoList != null && userStatus.playerHomePub.infoList.Count > 0)
            {
                // SetInfomation has already wrapped m_infoCount into range, so this reads the
                // entry on screen.
                GameData.BANNER_ACTION tAction = userStatus.playerHomePub.infoList[m_infoCount].action;
                mClickBannerCb(tAction, userStatus.playerHomePub.infoList[m_infoCount].actionValue);

                // NONE actions still reach the callback but play no sound.
                if (tAction != GameData.BANNER_ACTION.NONE)
                    SoundManager.GetInstance().PlayOneShot("Sound/SeSystem/sys_touch02");
            }
        }
    }

    private bool GetIsBlink( ref string _str )
    {
        // Strips every "[blink]" marker and reports whether one was there; callers use the result
        // to enable m_textAnim.
        bool flag = _str.Contains( BLINK_STR );
        _str = _str.Replace( BLINK_STR, string.Empty );

        return flag;
    }

    public void SetLineURLSchemeOpen(PlayerData.LinePopup _popup)
    {
		// An early return here leaves userStatus.linePopup in place, so UpdatePopup tries again
		// next frame.
		if( MonoSingleton<RequestManager>.GetInstance().GetIsRequesting() == true)
		{
			return;
		}
        if (Singleton<UserStatus>.GetInstance().playerBasic.tutorialStep < 10)
        {
            return;
        }

        if (mClickBannerCb == null)
        {
            return;
        }

        // An empty value clears both LINE popups without acting.
        if (_popup.value.Length <= 0)
        {
            Singleton<UserStatus>.GetInstance().linePopup = null;
            Singleton<UserStatus>.GetInstance().lineHomePopup = null;
            return;
        }

        // A copy is kept so the OK handler can still read its value after userStatus.linePopup is
        // cleared.
        m_linePopup = new PlayerData.LinePopup(_popup);

        if (m_linePopup.cId.Equals("forteinvit") && m_linePopup.serial.Equals("chatroom"))
        {
            // The tutorial is paused while the confirm window is open; both handlers below release
            // it.
            m_tutorial.SetPause();
            MonoSingleton<CommonWindow>.GetInstance().Open("LineChatInviteMoveConf", clickLineChatInviteOK, clickLineChatInviteCancel);
        }
        else if (m_linePopup.cId.Equals("fortemessage") && m_linePopup.serial.Equals("comeback"))
        {

        }
        else if (m_linePopup.cId.Equals("forteinvit") && m_linePopup.serial.Equals("dungroom"))
        {
            UserStatus userStatus = Singleton<UserStatus>.GetInstance();

            // The stored lineHomePopup opens the home call only if the player allows home calls,
            // and it is cleared either way.
            if (userStatus.lineHomePopup != null && Singleton<LocalSaveData>.GetInstance().allowHomeCall == true)
            {
                m_homeCall.SetOpen(userStatus.lineHomePopup, false);
            }
            userStatus.lineHomePopup = null;
        }

        // Cleared after each handled case, so a popup is acted on once.
        Singleton<UserStatus>.GetInstance().linePopup = null;
    }

    public void clickLineChatInviteOK()
    {
        // OK releases the pause with false and Cancel with true.
        m_tutorial.ReleasePause(false);
        Singleton<UserStatus>.GetInstance().linePopup = null;
        mClickBannerCb(GameData.BANNER_ACTION.GROUP_CHAT, m_linePopup.value);
    }

    public void clickLineChatInviteCancel()
    {
        m_tutorial.ReleasePause(true);
        Singleton<UserStatus>.GetInstance().linePopup = null;
    }

    public delegate void ClickBannerDlg(GameData.BANNER_ACTION _act, string _value);

    public MenuHomeInfo.ClickBannerDlg clickBannerCb { set { mClickBannerCb = value; } }

    /// <summary>
    /// Needs OnInit to have found a UIPanel on m_homeCall; otherwise mHomeCallPnl is null.
    /// </summary>
    public float homeCallAlpha { set { mHomeCallPnl.alpha = value; } }

    /// <summary>
    /// The banner's click collider sits on the grandparent of m_trTextBase.
    /// </summary>
    public bool enableClick { set { (m_trTextBase.parent.parent.GetComponent<BoxCollider>()).enabled = value; } }

    protected override void OnInit()
    {
        //use renderQ order to homecall, so need UIPanel
        if (m_homeCall != null)
            mHomeCallPnl = m_homeCall.GetComponent<UIPanel>();

        gameObject.SetActive(false);
    }

    protected override void LateInit()
    {
        m_infoLabel = m_trTextBase.FindChild("InformationText").GetComponent<UILabel>();
        // The rotation starts from the first info entry.
        m_infoCount = 0;
        // The text stays hidden until the step machine reaches SHOW.
        m_trTextBase.gameObject.SetActive( false );
    }

    protected override void UnLateInit()
    {
        m_infoLabel = null;
        m_infoLabel = null;
        mClickBannerCb = null;
    }

    public void Show()
    {
        SecureInit();
		gameObject.SetActive(true);
    }

    private MenuHomeInfo.STEP m_step = MenuHomeInfo.STEP.NO;
	
    private MenuHomeInfo.STEP m_stepHis = MenuHomeInfo.STEP.NO;

    private void Update()
    {
        // Entry actions run once when m_step differs from m_stepHis; the second switch then moves
        // the step forward.
        if ( this.m_step != this.m_stepHis )
        {
            switch( this.m_step )
            {
            case MenuHomeInfo.STEP.NO:
                break;
			case STEP.REQUEST:
				m_trTextBase.gameObject.SetActive( false );
				break;

            case MenuHomeInfo.STEP.SHOW:
                m_trTextBase.gameObject.SetActive( true );
                this.SetInfomation();
                break;
            }

            this.m_stepHis = this.m_step;
        }

        switch ( this.m_step ) 
        {
            case MenuHomeInfo.STEP.NO:
                this.m_step = MenuHomeInfo.STEP.REQUEST;
                break;

            case MenuHomeInfo.STEP.REQUEST:
                if ( MonoSingleton<RequestManager>.GetInstance().GetIsRequesting() == false )
                {
                    this.m_step = MenuHomeInfo.STEP.SHOW;
                }
                break;

            case MenuHomeInfo.STEP.SHOW:
                // UpdatePopup runs every frame while in SHOW.
                UpdatePopup();
                break;
        }
    }

    private void SetInfomation()
    {
        UserStatus userStatus = Singleton<UserStatus>.GetInstance();

        bool isJoin = false;
        if (userStatus.playerHomePopup != null
            && userStatus.playerHomePopup.action == PlayerData.HomePopup.ACT.JOIN)
        {
            // Invitations from the player's own actor are not shown; they are consumed by setting
            // the action to NO.
            int playerCmp = userStatus.playerActor.name.CompareTo(userStatus.playerHomePopup.actorName);
            if (playerCmp != 0)
            {
                isJoin = true;
            }
            else
            {
                userStatus.playerHomePopup.action = PlayerData.HomePopup.ACT.NO;
            }
        }

        if (isJoin)
        {
            m_joinPopup = new PlayerData.HomePopup(userStatus.playerHomePopup);

            // The template's [player] and [quest] are filled in and [br] is removed.
            string tFormat = Singleton<TextResourceManager>.GetInstance().GetTextOrg("MenuInfoBeginDungeon");
            m_textAnim.enabled = GetIsBlink(ref tFormat);
            tFormat = tFormat.Replace("[player]", m_joinPopup.actorName);
            tFormat = tFormat.Replace("[quest]", m_joinPopup.questName);
            tFormat = tFormat.Replace("[br]", string.Empty);
            tFormat = Utility.ConvMesString(tFormat);

            m_infoLabel.text = tFormat;

            // Consumed so the next cycle does not repeat the invitation.
            userStatus.playerHomePopup.action = PlayerData.HomePopup.ACT.NO;
            // Join messages wait CLOSE_TIME_JOIN (10.0) before moving out, while chat and info
            // messages wait CLOSE_TIME_INFO (6.0).
            TweenPos.Get(m_trTextBase.gameObject, "MoveOut").SetEndCb(ChangeNextInfomation).PlayDelay(CLOSE_TIME_JOIN);
            // Join messages always animate, overriding the blink check above.
            m_textAnim.enabled = true;
        }
        else if (userStatus.chatPopup != null
            && string.IsNullOrEmpty(userStatus.chatPopup.msg) == false)
        {
            m_chatPopup = new PlayerData.ChatPopup(userStatus.chatPopup);

            string tFormat = Singleton<TextResourceManager>.GetInstance().GetTextOrg("MenuInfoGroupChat");
            m_textAnim.enabled = this.GetIsBlink(ref tFormat);
            tFormat = tFormat.Replace("[message]", m_chatPopup.msg);
            tFormat = Utility.ConvMesString(tFormat);

            m_infoLabel.text = tFormat;

            m_joinPopup = null;
            m_infoLabel.alpha = 1.0f;

            // Cleared so each chat message is shown once.
            userStatus.chatPopup = null;
            TweenPos.Get(m_trTextBase.gameObject, "MoveOut").SetEndCb(ChangeNextInfomation).PlayDelay(CLOSE_TIME_INFO);
        }
        else
        {
            string tLabel;
            // Expects infoList to be non-null.
            int nCount = Singleton<UserStatus>.GetInstance().playerHomePub.infoList.Count;
            if (nCount > 0)
            {
                // Wraps the index: with 5 entries, a count of 7 becomes 2. ClickJoin then reads
                // the same entry.
                m_infoCount = m_infoCount % nCount;
                tLabel = Utility.ConvMesString(Singleton<UserStatus>.GetInstance().playerHomePub.infoList[m_infoCount].name);
            }
            else
            {
                // An empty list shows the no-message text instead.
                tLabel = Singleton<TextResourceManager>.GetInstance().GetTextOrg("MenuInfoNoMessage");
            }

            m_textAnim.enabled = this.GetIsBlink(ref tLabel);
            m_infoLabel.text = tLabel;

            m_chatPopup = null;
            m_joinPopup = null;
            m_infoLabel.alpha = 1.0f;
            
            TweenPos.Get(m_trTextBase.gameObject, "MoveOut").SetEndCb(ChangeNextInfomation).PlayDelay(CLOSE_TIME_INFO);
        }

        // MoveIn starts now, while MoveOut was scheduled above with its delay.
        TweenPos.Get(m_trTextBase.gameObject, "MoveIn").Play();
    }

    public bool postponedPopup { set { mPostponedPopup = value; } }

    bool isSoftKeyboardVisible { get { return TouchScreenKeyboard.visible; } }

    void UpdatePopup()
    {
        // Popups wait while postponed by the owner, while the purchase screen is visible or while
        // the on-screen keyboard is up.
        var isPostpone =
            mPostponedPopup ||
            CpPurchase.visible ||
            isSoftKeyboardVisible;

        var haveOverlappedUI =
            MonoSingleton<CommonMiscStatus>.GetInstance().isActive ||
            MonoSingleton<CommonUserStatus>.GetInstance().isActive ||
            MonoSingleton<CommonWindow>.GetInstance().GetActive();

        // While the home call window is open, only its visibility is switched so it never sits
        // over other UI; nothing else runs this frame.
        if (m_homeCall != null && m_homeCall.isOpen)
        {
            if (isPostpone || haveOverlappedUI)
            {
                if (m_homeCall.gameObject.activeSelf)
                    m_homeCall.gameObject.SetActive(false);
            }
            else
            {
                if (!m_homeCall.gameObject.activeSelf)
                    m_homeCall.gameObject.SetActive(true);
            }

            return;
        }

        if (isPostpone) return;
        if (haveOverlappedUI) return;

        UserStatus userStatus = Singleton<UserStatus>.GetInstance();

        if ( userStatus.playerHomePopup != null &&
             userStatus.playerHomePopup.action == PlayerData.HomePopup.ACT.TICKET &&
            !haveOverlappedUI)
        {
            var playerCmp = userStatus.playerActor.name.CompareTo(userStatus.playerHomePopup.actorName);
            // A ticket from another player opens the home call if allowed. A ticket of any actor
            // is consumed either way.
            if (playerCmp != 0)
            {
                if (Singleton<LocalSaveData>.GetInstance().allowHomeCall)
                {
                    m_homeCall.SetOpen(userStatus.playerHomePopup, false);
                }
                userStatus.playerHomePopup.action = PlayerData.HomePopup.ACT.NO;
                return;
            }

            userStatus.playerHomePopup.action = PlayerData.HomePopup.ACT.NO;
        }

        if (userStatus.linePopup != null && !haveOverlappedUI)
        {
            SetLineURLSchemeOpen(userStatus.linePopup);
        }
        // Asks for home popup data every frame that gets this far; chat popups are only requested
        // in the "Menu" scene.
        MonoSingleton<RequestManager>.GetInstance().RequestPlayerHomePopup();

        if (Application.loadedLevelName.Equals("Menu"))
        {
            MonoSingleton<RequestManager>.GetInstance().RequestChatPopup();
        }
    }

    public void ChangeNextInfomation(GameObject go, string animName, object obj)
    {
        // Called when MoveOut ends: the next SetInfomation wraps the raised count back into the
        // list.
        ++m_infoCount;
        SetInfomation();
    }

    private enum STEP
    {
        NO,
        REQUEST,
        SHOW,
        MAX
    }

    MenuHomeInfo.ClickBannerDlg mClickBannerCb;

    public Transform  m_trTextBase;
    public MenuHomeCall m_homeCall;
    UIPanel mHomeCallPnl;

    public MenuCommonTutorial m_tutorial;

    /// <summary>
    /// Index of the info entry now shown.
    /// </summary>
    int m_infoCount; 

    public UITweener m_textAnim;
    UILabel m_infoLabel; 
    PlayerData.HomePopup m_joinPopup = null;
    PlayerData.ChatPopup m_chatPopup = null;
    readonly float CLOSE_TIME_INFO = 6.0f;
    readonly float CLOSE_TIME_JOIN = 10.0f;
    readonly string BLINK_STR   = "[blink]";
    /// <summary>
    /// Set through postponedPopup to hold new popups back.
    /// </summary>
    bool mPostponedPopup;
    PlayerData.LinePopup m_linePopup = null;
}
