/*
 * Runs a message-settings menu with two tab buttons that switch between a preset-message panel and
 * an auto-word panel, plus a blinking marker that sits over the selected tab. A tab switch first
 * saves the panel being left through its UpdateDb call and changes views only when that save
 * reports success. Show waits, polled from Update, until the preset panel has data, then registers
 * a keyboard/gamepad view and slides the tabs in. Hide saves whichever panel is open, then slides
 * everything out and passes the result to the caller's callback; Update deactivates the object
 * once the auto-word tab is fully hidden.
 */
using UnityEngine;

public class MenuMsgSetting : MonoBhvEx 
{
    MenuMsgPreset mMenuMsgPreset;
    MenuAutoWord mMenuAutoWord;

    Option mOptionPreset;
    Option mOptionAutoWord;
    Blinker mOptBlinker;

    /// <summary>
    /// Set when Show finds the preset data missing; while true, Update polls for data instead of
    /// animating.
    /// </summary>
    bool mWaitForData = false;

    /// <summary>
    /// Hide stores its arguments here because the save callbacks that use them arrive later.
    /// </summary>
    bool mHideImmediate;
    RequestManager.voidBoolDlg mHideSuccessCb;

    protected override void OnInit()
    {
        gameObject.SetActive(false);
    }

    protected override void LateInit()
    {
        // Both lookups run only while their reference is null, so the tabs, blinker and preset
        // panel are built once per init cycle and rebuilt after UnLateInit clears the references.
        if (mMenuMsgPreset == null)
        {
            Transform optionPreset = transform.BrutalFind("Options/OptionsGoPreset");
            mOptionPreset = new Option(optionPreset, ShowPreset);

            Transform optionAutoWord = transform.BrutalFind("Options/OptionsGoAutoWord");
            mOptionAutoWord = new Option(optionAutoWord, ShowAutoWord);

            // The blinker starts at the preset tab's position, matching the preset panel that Show
            // opens first.
            mOptBlinker = new Blinker(transform.BrutalFind("Options/OptionBlinky"), mOptionPreset.localPos);
            GameObject go = transform.BrutalFind("MenuMsgPreset").gameObject;
            go.SetActive(true);
            mMenuMsgPreset = go.GetComponent<MenuMsgPreset>();
        }

        if(mMenuAutoWord == null)
        {
            GameObject go = transform.BrutalFind("MenuAutoWord").gameObject;
            go.SetActive(true);
            mMenuAutoWord = go.GetComponent<MenuAutoWord>();
        }
    }

    protected override void UnLateInit()
    {
        mMenuMsgPreset = null;
        mMenuAutoWord = null;
    }

    void OnEnable()
    {
        SecureInit();
        // Clears a wait left from an earlier opening before Show decides whether to wait again.
        mWaitForData = false;
        Show();
    }

    public void ShowAutoWord(GameObject go)
    {
        // When the auto-word panel reports it is ready, the preset panel is saved first and the
        // view changes only in the callback; otherwise the view switches at once and the auto-word
        // panel is emptied before showing.
        if (mMenuAutoWord.ReadyToSwitch())
        {
            mMenuMsgPreset.UpdateDb(UpdateAutowordSuccessCb);
        }
        else
        {
            mOptBlinker.GoTo(mOptionAutoWord.localPos);
            mOptionAutoWord.SetActive(true);
            mOptionPreset.SetActive(false);
            mMenuMsgPreset.Hide(false);
            mMenuAutoWord.RemoveAllMsgs();
            mMenuAutoWord.Show();
        }
    }

    void UpdateAutowordSuccessCb(bool success)
    {
        if(success)
        {
            mOptBlinker.GoTo(mOptionAutoWord.localPos);
            mOptionAutoWord.SetActive(true);
            mOptionPreset.SetActive(false);
            mMenuMsgPreset.Hide(false);
            mMenuAutoWord.Show();
        }
    }

    public void ShowPreset(GameObject go)
    {
        // Unlike ShowAutoWord, nothing happens when the preset panel is not ready to switch.
        if (mMenuMsgPreset.ReadyToSwitch())
        {
            mMenuAutoWord.UpdateDb(UpdatePresetSuccessCb);
        }
    }

    void UpdatePresetSuccessCb(bool success)
    {
        if (success)
        {
            mOptBlinker.GoTo(mOptionPreset.localPos);
            mOptionAutoWord.SetActive(false);
            mOptionPreset.SetActive(true);
            mMenuMsgPreset.Show();
            mMenuAutoWord.Hide(false);
        }
    }

    public void Show()
    {
        if (mMenuMsgPreset.IsDataReady() == false)
        {
            mWaitForData = true;
        }
        else if (mOptionAutoWord.IsSceneHidden())
         {
            var key = KeyboardGamepad.ViewIds.MENU_MSG_SETTING;
            if (KeyboardGamepad.ViewExist(key) == false)
            {
                KeyboardGamepad.StartAView(key, new Collider[] { GameObject.Find("MenuPanel").BrutalFind("MenuBg/BtnReturnFrame/ReturnBtn").GetComponent<Collider>() }, true, false);
            }
            else
            {
                KeyboardGamepad.RestartExistView(key);
            }

            mOptionPreset.Show();
            mOptionAutoWord.Show();
            mOptBlinker.Show();
            mMenuMsgPreset.Show();
         }
    }

    void Update()
    {
        if (mWaitForData)
        {
            if (mMenuMsgPreset.IsDataReady())
            {
                mWaitForData = false;
                Show();
            }
            else if(!RequestManager.GetInstance().GetIsRequesting())
            {
                // Until data is ready, each frame with no request in flight copies two stored
                // preset messages, slots 0 and 1, into the preset panel.
                for(int index = 0; index < 2; ++index)
                {
                    mMenuMsgPreset.SetData(index, UserStatus.GetInstance().mPresetMsgs[index]);
                }
            }
        }
        else
        {
            mOptBlinker.Step();
            mOptionAutoWord.Step();

            // The preset tab's Step returns true while its slide is moving, and the blinker copies
            // its y so the marker travels with the buttons.
            if(mOptionPreset.Step())
            {
                mOptBlinker.y = mOptionPreset.localPos.y;
            }

            if(mOptionAutoWord.IsSceneHidden())
            {
                gameObject.SetActive(false);
            }
        }
    }

    public void Hide(bool immediate = false, RequestManager.voidBoolDlg successCb = null){
        mHideSuccessCb = successCb;
        mHideImmediate = immediate;

        // If neither panel is shown, no save starts and successCb is never called. If both are
        // shown, each save's callback calls and then clears mHideSuccessCb, so the caller hears
        // only the first result.
        if (mMenuAutoWord.isShown)
        {
            mMenuAutoWord.UpdateDb(AutowordSaveCb);
        }
        if (mMenuMsgPreset.isShown)
        {
            mMenuMsgPreset.UpdateDb(PresetSaveCb);
        }
    }

    void AutowordSaveCb(bool success)
    {
        if(success)
        {
            mOptBlinker.GoTo(mOptionPreset.localPos);
            mOptionAutoWord.SetActive(false);
            mOptionPreset.SetActive(true);
            mOptionPreset.Hide(mHideImmediate);
            mOptionAutoWord.Hide(mHideImmediate);
            mMenuMsgPreset.Hide(mHideImmediate);
            mOptBlinker.Hide();
            mMenuAutoWord.Hide(mHideImmediate);

            if(mHideImmediate)
            {
                gameObject.SetActive(false);
            }
        }

        // The caller's callback runs on failure too, but the menu then stays open.
        if(mHideSuccessCb != null)
            mHideSuccessCb(success);

        mHideSuccessCb = null;
    }
    
    void PresetSaveCb(bool success)
    {
        if (success)
        {
            mOptBlinker.GoTo(mOptionPreset.localPos);
            mOptionAutoWord.SetActive(false);
            mOptionPreset.SetActive(true);
            mOptionPreset.Hide(mHideImmediate);
            mOptionAutoWord.Hide(mHideImmediate);
            mMenuMsgPreset.Hide(mHideImmediate);
            mOptBlinker.Hide();
            mMenuAutoWord.Hide(mHideImmediate);

            if (mHideImmediate)
            {
                gameObject.SetActive(false);
            }
        }

        if (mHideSuccessCb != null)
            mHideSuccessCb(success);

        mHideSuccessCb = null;
    }

    public bool IsReturnable(){
        return mOptionAutoWord.IsReturnable();
    }

    class Option{
        /// <summary>
        /// Tabs rest at y 375 when hidden and 265 when shown; Show eases 375 to 265 over 0.5 with
        /// QuintOut.
        /// </summary>
        readonly float mBtnPosYOut = 375;
        readonly float mBtnPosYIn = 265;
        GameObject mGo;
        BoxCollider mCollider;
        UISprite mSprite;
        UILabel mLbl;
        CustomEase.EaseVal mBtnPosYEv;
        Vector3 mBtnPos;
        ViewState mViewState;

        public Option(Transform tran, VoidDelegate OnClick)
        {
            mBtnPos = tran.localPosition;
            mGo = tran.gameObject;
            mSprite = mGo.GetComponent<UISprite>();
            mLbl = tran.BrutalFind("Lbl").GetComponent<UILabel>();
            mCollider = mGo.GetComponent<BoxCollider>();
            EventListener.Get(mGo).mOnClick = OnClick;

            mViewState = ViewState.Hidden;

            mBtnPosYEv = new CustomEase.EaseVal(mBtnPosYOut);
            mBtnPosYEv.SetEaseEquation(new CustomEase.EaseVal.EaseEq(CustomEase.EaseFunc.QuintOut));

            mBtnPos.y = mBtnPosYEv.Get();
            mGo.transform.localPosition = mBtnPos;
        }

        public Vector3 localPos{
            get
            {
                return mGo.transform.localPosition;
            }
        }

        public void SetActive(bool toogle){
            // The inverted flag disables the collider of the selected tab, so it can't be clicked
            // again while active.
            mCollider.enabled = !toogle;
        }

        public bool Step(){
            if(mBtnPosYEv.Step()){
                mBtnPos.y = mBtnPosYEv.Get();
                mGo.transform.localPosition = mBtnPos;

                // Hidden is set only when the eased y lands exactly on 375, ending a slide-out; a
                // tab that is sliding in never matches this.
                if(mBtnPos.y == mBtnPosYOut)
                {
                    mGo.SetActive(false);
                    mViewState = ViewState.Hidden;
                }
                return true;
            }
            return false;
        }

        enum ViewState
        {
            Hidden,
            Hidding,
            Shown,
        }

        public void Show()
        {
            mBtnPosYEv.To(mBtnPosYIn, 0.5f);
            mGo.SetActive(true);
            mViewState = ViewState.Shown;
        }

        public void Hide(bool immediate = false)
        {
            if(immediate)
            {
                mBtnPosYEv.Set(mBtnPosYOut);
                mBtnPos.y = mBtnPosYOut;
                mGo.transform.localPosition = mBtnPos;
                mGo.SetActive(false);
                mViewState = ViewState.Hidden;
            }
            else
            {
                mBtnPosYEv.To(mBtnPosYOut, 0.5f);
                // The state stays Hidding until Step sees y reach 375, so IsSceneHidden stays
                // false during the slide.
                mViewState = ViewState.Hidding;
            }
        }

        public bool IsReturnable()
        {
            // True only while shown; a tab that is sliding out or hidden is not returnable.
            return mViewState == ViewState.Shown;
        }

        public bool IsSceneHidden()
        {
            return mViewState == ViewState.Hidden;
        }
    }

    public class Blinker{
        Transform mTran;
        UIWidget mWdg;
        CustomEase.EaseVal mAlphaEv;
        Vector3 mPos;

        public Blinker(Transform tran, Vector3 initPos)
        {
            mTran = tran;
            mWdg = tran.GetComponent<UIWidget>();
            mAlphaEv = new CustomEase.EaseVal(0);
            // Only alpha is reset here; the transform keeps its position until the first fade to
            // zero in Step or a y assignment moves it.
            Hide();
            mPos = initPos;
        }

        public void Hide()
        {
            mAlphaEv.Init(0);
            mWdg.alpha = 0;
        }

        public void Show()
        {
            mAlphaEv.To(1, 0.3f);
            // Show raises alpha to 1 over 0.3 with the ease's pause set to 0.3.
            mAlphaEv.pause = 0.3f;
        }

        public void GoTo(Vector3 pos)
        {
            mPos = pos;
            // The move is deferred: the marker fades to 0 over 0.15 and jumps to the stored
            // position only when Step sees alpha reach 0.
            mAlphaEv.To(0, 0.15f);
        }
        
        public float y{
            set
            {
                mPos.y = value;
                mTran.localPosition = mPos;
            }
        }

        public void Step()
        {
            if(mAlphaEv.Step())
            {
                mWdg.alpha = mAlphaEv.Get();
                if(mWdg.alpha == 0)
                {
                    mTran.localPosition = mPos;
                    // After jumping, the marker fades back to 1 over 0.15, so a GoTo shows as a
                    // 0.3 blink-out and blink-in.
                    mAlphaEv.To(1, 0.15f);
                }
            }
        }
    }
}
