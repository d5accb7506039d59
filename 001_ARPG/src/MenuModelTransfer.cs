/*
 * Runs a panel that shows an account transfer password with its remaining validity period, fading
 * in and out. Show uses the transfer info cached in UserStatus or asks RequestManager for it, and
 * PasswordReceived then fades the root in and picks either the declaration with submit button or
 * the password view. Update advances two ease values each frame: the root fade first, and the
 * submit button fade only on frames when the root fade does not step. LateInit must run before
 * Show, since it caches every widget and ease these methods use, and UnLateInit clears them.
 */
using UnityEngine;
using System;




public class MenuModelTransfer : MonoBhvEx
{
    CustomEase.EaseVal mRootEv;
    UIWidget    mRootWdg;
    UIWidget    mSubmitBtnWdg                                           = null;
    UIButtonColor   mSubmitBtnBc;
    GameObject  mPwWrapperWdg;
    GameObject  mDeclaration;
    CustomEase.EaseVal  mViewEv;
    UILabel mPasswordLbl;
    UILabel mPeriodLbl;
    /// <summary>
    /// The panel starts inactive and only PasswordReceived activates it.
    /// </summary>
    protected override void OnInit() { gameObject.SetActive(false); }
    protected override void LateInit()
    {
        // Root alpha starts at 0, so the panel stays invisible until PasswordReceived eases it to
        // 1.
        mRootEv = new CustomEase.EaseVal(0f, null);
        mRootWdg = transform.GetComponent<UIWidget>();
        mRootWdg.alpha = mRootEv.Get();

        var emailRegister2  = transform.BrutalFind("EmailRegister2");

        var submitBtn       = emailRegister2.BrutalFind("Declaration/SubmitBtn");
        mSubmitBtnWdg       = submitBtn.GetComponent<UIWidget>();
        mSubmitBtnBc        = submitBtn.GetComponent<UIButtonColor>();

        var pwWrapper       = emailRegister2.BrutalFind("PasswordWrapper");
        mPwWrapperWdg       = pwWrapper.gameObject;
        mDeclaration        = emailRegister2.BrutalFind("Declaration").gameObject;

        // The view ease starts at 1, a fully visible submit button.
        mViewEv = new CustomEase.EaseVal(1f, null);
        mPasswordLbl        = pwWrapper.BrutalFind("Bg/PasswordLbl").GetComponent<UILabel>();
        mPeriodLbl          = pwWrapper.BrutalFind("LblPrefixPeriod").GetComponent<UILabel>();
        EventListener.Get(pwWrapper.BrutalFind("CopyBtn").gameObject).mOnClick = OnCopyBtnClick;
        EventListener.Get(mSubmitBtnWdg.gameObject).mOnClick = GeneratePassword;
    }
    protected override void UnLateInit()
    {
        mRootEv = null;
        mRootWdg = null;
        mViewEv = null;
        mPasswordLbl = mPeriodLbl = null;
    }
	
    int GetVersion()
    {
        string osStr = SystemInfo.operatingSystem;

        osStr = osStr.Split('.')[0];
        string[] strArr = osStr.Split(' ');
        osStr = strArr[strArr.Length - 1];

        int osVer = Int32.Parse(osStr);
        return osVer;
    }
    /// <summary>
    /// Copies whatever text SetPwNPeriod last wrote into the password label.
    /// </summary>
    void OnCopyBtnClick(GameObject go)
    {
        var commonWindowScript = MonoSingleton<CommonWindow>.GetInstance();
        commonWindowScript.Open("CopyTakeOver", null, null);
        string copytar = mPasswordLbl.text;
        CopyClipBoardPlugin.SetClipBoard(copytar);
    }

    /// <summary>
    /// Snaps without animation: Init sets the ease directly, so submit alpha becomes 0 when a
    /// password exists and 1 otherwise.
    /// </summary>
    void InitView(bool pwGenerated)
    {
        if (pwGenerated)
        {
            mViewEv.Init(0f);
            mDeclaration.SetActive(false);
            mPwWrapperWdg.gameObject.SetActive(true);
        }
        else
        {
            mViewEv.Init(1f);
            mDeclaration.SetActive(true);
            mPwWrapperWdg.gameObject.SetActive(false);
            mSubmitBtnBc.enabled = true;
        }
        var a = mViewEv.Get();
        mSubmitBtnWdg.alpha = a;
    }
    void GeneratePassword(GameObject go)
    {
        var commonWindowScript = MonoSingleton<CommonWindow>.GetInstance();

        commonWindowScript.Open("", delegate
        {
        }, null);

        commonWindowScript.SetHeadStr("");
        commonWindowScript.SetBodyStr("引き継ぎ登録のサーバー接続部分は生成したので\nクライアント部分を対応してください\n実装時サーバー仕様でわからないことがあればmorinoまで");
        commonWindowScript.SetBtn1Str("OK");
    }
    /// <summary>
    /// Animated form of InitView(true): fades submit to 0 over 0.3 s, with the ease's pause set
    /// from the button color duration. Null info does nothing.
    /// </summary>
    void PasswordRequested(PlayerData.TakeOverInfo info)
    {
        if (info != null)
        {
            SetPwNPeriod(info);
            mPwWrapperWdg.gameObject.SetActive(true);
            mDeclaration.SetActive(false);
            mViewEv.To(0f, 0.3f, null);
            mViewEv.pause = mSubmitBtnBc.duration;
            mSubmitBtnBc.enabled = false;
        }
    }

    public void Show()
    {
        SecureInit();
        var userStat = Singleton<UserStatus>.GetInstance();
        // A null info or an empty id counts as nothing cached and triggers a request; otherwise
        // the cached info is used with no request.
        if (userStat.takeOverInfo == null || string.IsNullOrEmpty(userStat.takeOverInfo.id))
            MonoSingleton<RequestManager>.GetInstance().RequestTakeoverInfo(PasswordReceived);
        else
            PasswordReceived(userStat.takeOverInfo);
        #region パスワード引き継ぎ表記
        transform.Find("Title/Lbl").GetSafeComponent<UILabel>().text = Singleton<TextResourceManager>.GetInstance().GetText("AccTransferLbl", true);
        transform.Find("EmailRegister2/Declaration/Lbl").GetSafeComponent<UILabel>().text = Singleton<TextResourceManager>.GetInstance().GetText("MenuAccTransferDeclaration", true);
        #endregion
    }

    /// <summary>
    /// Null info leaves the panel hidden. An empty id shows the declaration and submit button; a
    /// non-empty id fills the labels and shows the password view.
    /// </summary>
    void PasswordReceived(PlayerData.TakeOverInfo info)
    {
        if (info != null)
        {
            mRootEv.To(1f, 0.3f, null);
            gameObject.SetActive(true);
            if (string.IsNullOrEmpty(info.id))
                InitView(false);
            else
            {
                SetPwNPeriod(info);
                InitView(true);
            }
        }
    }

    void SetPwNPeriod(PlayerData.TakeOverInfo info)
    {
        mPasswordLbl.text = info.id;
        string period = string.Empty;
        period = Utility.GetRemainModelTransfer(info.limitTime, false);
        mPeriodLbl.text = "あと" + period;
    }

    void Update()
    {
        // Because of the else-if, the submit fade advances only on frames when the root fade did
        // not step.
        if (mRootEv.Step())
        {
            mRootWdg.alpha = mRootEv.Get();
            // Exact comparison: only a fade-out that reaches 0 deactivates the panel.
            if (mRootWdg.alpha == 0f)
                gameObject.SetActive(false);
            if (mRootEv.GetTo() == 0f) { }
        }
        else if (mViewEv.Step())
        {
            var a = mViewEv.Get();
            mSubmitBtnWdg.alpha = a;
            // Once the submit button has fully faded, the declaration it sits in is hidden.
            if (a == 0f)
                mDeclaration.SetActive(false);
        }
    }
    /// <summary>
    /// Fades out over 0.4 s; Update deactivates the object when alpha reaches 0.
    /// </summary>
    public void Hide(bool immediate = false)
    {
        mRootEv.To(0f, 0.4f, null);
    }

    public bool IsReturnable()
    {
        // True only once the fade-in has reached exactly 1.
        return mRootWdg.alpha == 1f;
    }
    public bool IsHidden()
    {
        // True before the first Show and after a fade-out has finished.
        return !gameObject.activeSelf;
    }
}
