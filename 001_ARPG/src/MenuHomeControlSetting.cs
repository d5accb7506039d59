/*
 * Runs a two-page settings panel: the first page picks a control mode and the second holds camera
 * options. The outer component fades its root widget's alpha through an EaseVal that Update steps
 * each frame, and it deactivates the object once alpha reaches 0. Each page's switch button
 * carries the index of the page to show: 2 on page one's right button and 1 on page two's left
 * button. Both pages read their state from the LocalSaveData singleton and write changes back to
 * it, and OnDeactivate saves once more. LateInit must run before OnActivate, because it builds the
 * pages, the ease and the widget reference.
 */
using UnityEngine;

public class MenuHomeControlSetting : MonoBhvEx
{
    /// <summary>
    /// Fade value for the root widget's alpha. OnActivate drives it toward 1, OnDeactivate toward
    /// 0, and Update copies it into the alpha.
    /// </summary>
    CustomEase.EaseVal mEv;
    UIWidget mRootWgt;

    Seeting1 mSeeting1;
    Seeting2 mSeeting2;

    protected override void OnInit()
    {
        // The panel stays hidden until OnActivate, and LateInit sets alpha to 0 so the first
        // non-immediate activation fades in from transparent.
        gameObject.SetActive(false);
    }

    protected override void LateInit()
    {
        Transform rootSet1 = transform.BrutalFind("Setting1");
        Transform rootSet2 = transform.BrutalFind("Setting2");
        // Each page's constructor deactivates its own root, so neither page shows until Show is
        // called.
        mSeeting1 = new Seeting1(rootSet1);
        mSeeting2 = new Seeting2(rootSet2);

        //switches
        EventListener rightListener = EventListener.Get(rootSet1.BrutalFind("RightBtn").gameObject);
        // SwitchSetting casts mObj to int: 2 shows the second page and 1 the first.
        rightListener.mOnClickObj = SwitchSetting;
        rightListener.mObj = 2;
        EventListener leftListener = EventListener.Get(rootSet2.BrutalFind("LeftBtn").gameObject);
        leftListener.mOnClickObj = SwitchSetting;
        leftListener.mObj = 1;

        // Starting at 0 matches the alpha of 0 set below, so the ease and the widget agree before
        // any fade.
        mEv = new CustomEase.EaseVal(0);
        mRootWgt = transform.GetComponent<UIWidget>();
        mRootWgt.alpha = 0;
    }

    protected override void UnLateInit()
    {
        mSeeting1.Uninit();
        mSeeting2.Uninit();
    }

    private void SwitchSetting(GameObject go, object obj)
    {
        // Any value other than 1 shows the second page. obj must be a boxed int, or the cast
        // throws.
        int tIdx = (int)obj;
        if (tIdx == 1)
        {
            mSeeting1.Show();
            mSeeting2.Hide();
        }
        else
        {
            mSeeting1.Hide();
            mSeeting2.Show();
        }
    }

    protected override void OnActivate(bool immediate = false)
    {
        gameObject.SetActive(true);
        if (immediate)
        {
            // Immediate activation sets both the ease and the alpha to 1 at once instead of
            // waiting for Update.
            mEv.Init(1);
            mRootWgt.alpha = 1;
        }
        else
        {
            // Update steps the ease to 1 over 0.3 and copies each new value into the alpha.
            mEv.To(1, 0.3f);
        }

        //Same time to play anim
        mSeeting1.Show(true);
        // Every activation reopens on the first page, whichever page was showing when the panel
        // closed.
        mSeeting2.Hide(true);

        // Each UITweener on the root is reset and played forward, so the open animation replays
        // from its start every time.
        Component[] tweens = transform.GetComponents(typeof(UITweener));
        for (int i = 0; i < tweens.Length; i++)
        {
            UITweener tw = (UITweener)tweens[i];
            tw.ResetToBeginning();
            tw.Play(true);
        }
    }

    protected override void OnDeactivate(bool immediate = false)
    {
        // This save also stores the camera speed, which the slider callback writes into
        // LocalSaveData without saving.
        Singleton<LocalSaveData>.GetInstance().Save();
        if (immediate)
        {
            mEv.Init(0);
            mRootWgt.alpha = 0;
            // The immediate path deactivates here; the faded path leaves that to Update once the
            // ease reads exactly 0.
            gameObject.SetActive(false);
        }
        else
        {
            mEv.To(0, 0.3f);
        }
    }

    void Update()
    {
        // Alpha is only copied when Step returns true. The panel is turned off only when the value
        // equals 0, the target OnDeactivate sets.
        if (mEv.Step())
        {
            float val = mEv.Get();
            mRootWgt.alpha = val;
            if (val == 0)
            {
                gameObject.SetActive(false);
            }
        }

        // The slider's smoothing runs every frame, even while page two is hidden.
        mSeeting2.Step();
    }


    /// <summary>
    /// Control-mode page. The Auto and Manual buttons set the mode, and the button of the chosen
    /// mode is disabled with its light shown.
    /// </summary>
    class Seeting1
    {
        enum ControlType
        {
            /// <summary>
            /// These values are cast to and from the int LocalSaveData.m_controlType.
            /// </summary>
            Auto = 0,
            Manual = 1,
            Swipe = 2
        }

        GameObject mRootGo;
        ControlType mControlType;
        UIButton mAutoBtn;
        UIButton mManualBtn;

        GameObject mAutoLiteGo;
        GameObject mManualLiteGo;

        public Seeting1(Transform root)
        {
            mRootGo = root.gameObject;

            Transform btnWrapperTr = root.BrutalFind("BtnWrapper");
            Transform autoBtnTr = btnWrapperTr.BrutalFind("AutoBtn");
            Transform manualBtnTr = btnWrapperTr.BrutalFind("ManualBtn");
            EventListener.Get(autoBtnTr.gameObject).mOnClick = AutoBtnClicked;
            EventListener.Get(manualBtnTr.gameObject).mOnClick = ManualBtnClicked;

            mAutoBtn = autoBtnTr.GetComponent<UIButton>();
            mManualBtn = manualBtnTr.GetComponent<UIButton>();

            mAutoLiteGo = mAutoBtn.transform.BrutalFind("light").gameObject;
            mManualLiteGo = mManualBtn.transform.BrutalFind("light").gameObject;
            // Both lights start off; ReflectsTypeToView turns on the one for the loaded mode.
            mAutoLiteGo.SetActive(false);
            mManualLiteGo.SetActive(false);

            // An int outside 0 to 2 still casts but matches no branch in ReflectsTypeToView. The
            // buttons keep their current enabled state, and the lights follow it.
            mControlType = (ControlType)Singleton<LocalSaveData>.GetInstance().m_controlType;

            UITexture tTexture = mRootGo.transform.Find("Auto/Texture").GetComponent<UITexture>();
            // Loads the Auto and Manual tip images into their textures. The callback objects are
            // not kept.
            new TextureAssetCallBack(ref tTexture,
                string.Empty, "Menu/menu_tips_auto.jpg", null, false, TextureAssetCallBack.KiraEffect.None);
            tTexture = mRootGo.transform.Find("Manual/Texture").GetComponent<UITexture>();
            new TextureAssetCallBack(ref tTexture,
                string.Empty, "Menu/menu_tips_manual.jpg", null, false, TextureAssetCallBack.KiraEffect.None);

            // This also saves, so building the page writes the loaded mode back and saves
            // LocalSaveData.
            ReflectsTypeToView();
            mRootGo.SetActive(false);
        }

        public void Uninit()
        {
        }

        void AutoBtnClicked(GameObject go)
        {
            mControlType = ControlType.Auto;
            ReflectsTypeToView();
        }

        void ManualBtnClicked(GameObject go)
        {
            mControlType = ControlType.Manual;
            ReflectsTypeToView();
        }

        void SwipeBtnClicked(GameObject go)
        {
            mControlType = ControlType.Swipe;
            ReflectsTypeToView();
        }

        void ReflectsTypeToView()
        {
            // Every mode change is stored and saved at once.
            Singleton<LocalSaveData>.GetInstance().m_controlType = (int)mControlType;
            Singleton<LocalSaveData>.GetInstance().Save();

            // The current mode's button is disabled so it can't be pressed again. Swipe leaves
            // both buttons enabled.
            if (mControlType == ControlType.Auto)
            {
                mAutoBtn.isEnabled = false;
                mManualBtn.isEnabled = true;
            }
            else if (mControlType == ControlType.Manual)
            {
                mAutoBtn.isEnabled = true;
                mManualBtn.isEnabled = false;
            }
            else if (mControlType == ControlType.Swipe)
            {
                mAutoBtn.isEnabled = true;
                mManualBtn.isEnabled = true;
            }

            // Each light is the inverse of its button's enabled state. For example, Manual leaves
            // the Auto button enabled, so its light is off, and disables Manual, so its light is
            // on.
            mAutoLiteGo.SetActive(!mAutoBtn.isEnabled);
            mManualLiteGo.SetActive(!mManualBtn.isEnabled);
        }

        public void Show(bool immediate = false)
        {
            // The page is activated and its root tweens are replayed from the start.
            mRootGo.SetActive(true);

            //If the anim stop, to restart
            Component[] tweens = mRootGo.transform.GetComponents(typeof(UITweener));
            for (int i = 0; i < tweens.Length; i++)
            {
                UITweener tw = (UITweener)tweens[i];
                tw.ResetToBeginning();
                tw.Play(true);
            }
        }

        public void Hide(bool immediate = false)
        {
            mRootGo.SetActive(false);
        }
    }


    /// <summary>
    /// Camera options page: swipe on/off, normal or reversed direction, and a smoothed speed
    /// slider. Show loads all three from LocalSaveData each time.
    /// </summary>
    class Seeting2
    {
        GameObject mRootGo;

        BtnSet mBtn2CamSwipe;
        BtnSet mBtn2CamDir;
        SmoothSlider mCamSpd; //smooth setting

        public Seeting2(Transform root)
        {
            mRootGo = root.gameObject;

            Transform rootTr = root.BrutalFind("Scroll");
            Transform cameraDirTr = rootTr.BrutalFind("CameraDirection");
            Transform cameraSwipeTr = rootTr.BrutalFind("CameraSwipe");

            // Each BtnSet passes 1 for its first button and 2 for its second to the callback.
            mBtn2CamSwipe = new BtnSet(cameraSwipeTr.BrutalFind("OkBtn"), cameraSwipeTr.BrutalFind("NoBtn"), CameraSwipeCb);
            mBtn2CamDir = new BtnSet(cameraDirTr.BrutalFind("NormalBtn"), cameraDirTr.BrutalFind("ReverseBtn"), CameraCtrlDirCb);

            // Assumes the hierarchy's top object has a UIRoot. Its pixelSizeAdjustment goes to the
            // slider, together with the range 0.1 to 1.0.
            UIRoot mUiRoot = root.root.GetComponent<UIRoot>();
            //smooth
            mCamSpd = new SmoothSlider(
                rootTr.BrutalFind("CameraSpeed/Slider").GetComponent<UISlider>(),
                mUiRoot.pixelSizeAdjustment,
                0.1f, 1.0f,
                CameraCtrlSpdCb
            );

            mRootGo.SetActive(false);
        }

        public void Uninit()
        {
            // The slider is released and the field cleared, so Show and Step must not run after
            // Uninit.
            mCamSpd.UnInit();
            mCamSpd = null;
        }

        void CameraCtrlSpdCb(float value)
        {
            LocalSaveData localSaveData = Singleton<LocalSaveData>.GetInstance();
            // Reads the slider's value rather than the argument. It is not saved here but is
            // written by the panel's OnDeactivate save.
            localSaveData.m_CamCtrlSpd = mCamSpd.value;
        }

        void CameraSwipeCb(GameObject go, object obj)
        {
            // The click path saves at once. Show calls the three-argument overload with save
            // false, only to reflect the stored value.
            CameraSwipeCb(go, obj, true);
        }

        void CameraSwipeCb(GameObject go, object obj, bool save)
        {
            int idx = (int)obj;

            mBtn2CamSwipe.BtnSel(idx);

            LocalSaveData localSaveData = Singleton<LocalSaveData>.GetInstance();
            // Button 1 (OkBtn) turns swipe on and button 2 (NoBtn) turns it off.
            localSaveData.m_CamControl = idx == 1 ? true : false;
            if (save)
                localSaveData.Save();
        }

        void CameraCtrlDirCb(GameObject go, object obj)
        {
            CameraCtrlDirCb(go, obj, true);
        }

        void CameraCtrlDirCb(GameObject go, object obj, bool save)
        {
            int idx = (int)obj;

            mBtn2CamDir.BtnSel(idx);

            LocalSaveData localSaveData = Singleton<LocalSaveData>.GetInstance();
            // Button 1 (NormalBtn) maps to Normal, and any other index to Opposite.
            localSaveData.m_CamCtrlDir = idx == 1 ? LocalSaveData.CamCtrlDir.Normal : LocalSaveData.CamCtrlDir.Opposite;
            if (save)
                localSaveData.Save();
        }

        public void Show(bool immediate = false)
        {
            mRootGo.SetActive(true);

            //If the anim stop, to restart
            Component[] tweens = mRootGo.transform.GetComponents(typeof(UITweener));
            for (int i = 0; i < tweens.Length; i++)
            {
                UITweener tw = (UITweener)tweens[i];
                tw.ResetToBeginning();
                tw.Play(true);
            }


            LocalSaveData localSaveData = Singleton<LocalSaveData>.GetInstance();

            // Stored values map back to button indices: true or Normal give 1, anything else 2.
            // The callbacks rewrite the same values without saving.
            CameraSwipeCb(null, localSaveData.m_CamControl ? 1 : 2, false);
            CameraCtrlDirCb(null, localSaveData.m_CamCtrlDir == LocalSaveData.CamCtrlDir.Normal ? 1 : 2, false);

            // The slider is set from the stored speed each time the page opens.
            mCamSpd.value = localSaveData.m_CamCtrlSpd;
        }

        public void Step()
        {
            mCamSpd.Step();
        }

        public void Hide(bool immediate = false)
        {
            mRootGo.SetActive(false);
        }

        /// <summary>
        /// A pair of mutually exclusive buttons: the selected one is disabled and lit, the other
        /// enabled and dark.
        /// </summary>
        class BtnSet
        {
            GameObject mLite1Go;
            GameObject mLite2Go;
            UIButton mBtn1;
            UIButton mBtn2;

            public BtnSet(Transform btn1, Transform btn2, VoidObjDelegate cb)
            {
                mLite1Go = btn1.BrutalFind("light").gameObject;
                mLite1Go.SetActive(false);
                mLite2Go = btn2.BrutalFind("light").gameObject;
                mLite2Go.SetActive(false);
                mBtn1 = btn1.GetComponent<UIButton>();
                mBtn2 = btn2.GetComponent<UIButton>();

                EventListener listener1 = EventListener.Get(btn1.gameObject);
                listener1.mOnClickObj = cb;
                listener1.mObj = 1;
                EventListener listener2 = EventListener.Get(btn2.gameObject);
                listener2.mOnClickObj = cb;
                listener2.mObj = 2;
            }

            public void BtnSel(int idx)
            {
                // 1 selects the first button and any other value the second. For example,
                // BtnSel(2) turns light1 off and light2 on, enables button 1 and disables button
                // 2.
                bool lit1sel = idx == 1 ? true : false;

                mLite1Go.SetActive(lit1sel);
                mLite2Go.SetActive(!lit1sel);
                mBtn1.isEnabled = !lit1sel;
                mBtn2.isEnabled = lit1sel;
            }
        }
    }
}
