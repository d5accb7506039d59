/*
 * Shows one friend row in a scrolling list of friends who can be invited: the name is made safe
 * for the label's bitmap font and shortened, the icon is loaded from a URL, and the invite button
 * carries the row's data object. A click runs a chain of steps: a confirmation window, then an
 * add-member request, then a message request. The parent's connecting flag is set at the start of
 * that chain and cleared when it fails or the add request answers. Clicks are ignored while the
 * flag is set.
 */
using System.Globalization;
using UnityEngine;

public class GCLineFriendListViewObj : IsvViewObj {
    public EventListener mInviteButtonListener;
    private GCLineFriendListDataObj mCurrentData;
    private UITexture mIcon;
    private URLTextureLoader mURLTextureLoader;
    private UISprite mInviteButton;
    private UILabel mNameLabel;

    public static IsvViewObj Constructor(Transform tran, float x, float y) {
        return new GCLineFriendListViewObj(tran, x, y);
    }

    public GCLineFriendListViewObj(Transform tran, float x, float y) : base(tran, x, y) {
        this.mNameLabel = ArpgExtensions.BrutalFind(this.mTran, "Name/Lbl", true).GetComponent<UILabel>();
        this.mInviteButtonListener = EventListener.Get(ArpgExtensions.BrutalFind(tran, "AddBtn", true).gameObject);
        this.mIcon = ArpgExtensions.BrutalFind(this.mTran, "IconS", true).GetComponent<UITexture>();
        // The blank icon is static and shared by every row; it is taken from the first row built
        // after it was last cleared.
        if (GCLineFriendListViewObj.mBlankTex == null) {
            GCLineFriendListViewObj.mBlankTex = this.mIcon.mainTexture;
        }
        // AddComponent is followed by GetComponent, so the field holds the loader on this row's
        // GameObject; its fallback texture is the shared blank icon.
        this.mTran.gameObject.AddComponent<URLTextureLoader>();
        this.mURLTextureLoader = this.mTran.gameObject.GetComponent<URLTextureLoader>();
        this.mURLTextureLoader.SetTexture(this.mIcon, GCLineFriendListViewObj.mBlankTex);
        this.mInviteButton = ArpgExtensions.BrutalFind(tran, "AddBtn", true).GetComponent<UISprite>();
    }
    public override void Uninit() {
        // Clearing the static here affects all rows; the next constructor takes it again from its
        // own icon.
        if (GCLineFriendListViewObj.mBlankTex != null) {
            GCLineFriendListViewObj.mBlankTex = null;
        }
        this.mIcon = null;
    }
    private static Texture mBlankTex = null;
    public override void SetData(IsvDataObj dObj, bool selectedObjOnly = false) {
        GCLineFriendListDataObj gCLineFriendListDataObj = (GCLineFriendListDataObj)dObj;
        string text = this.ReplaceDame(gCLineFriendListDataObj.mName, this.mNameLabel.font.bmFont);
        // The cut is by UTF-16 chars after replacement. A 10-char name shows as its first 8 chars
        // plus "…", and that shortened form is also stored as mDisplayName for the invite window.
        if (text.Length > 8) {
            string text2 = text.Substring(0, 8) + "…";
            this.mNameLabel.text = text2;
            gCLineFriendListDataObj.mDisplayName = text2;
        }
        else {
            this.mNameLabel.text = text;
            gCLineFriendListDataObj.mDisplayName = text;
        }
        this.mInviteButtonListener.gameObject.SetActive(true);
        // The click handler gets this data object through mObj, so one listener can serve whatever
        // data is bound last.
        this.mInviteButtonListener.mObj = gCLineFriendListDataObj;
        this.mInviteButtonListener.mOnClickObj = new VoidObjDelegate(this.InviteButtonClick);
        // The loader is reset before the new URL is set, for every data object bound.
        this.mURLTextureLoader.ResetTexture();
        this.mURLTextureLoader.SetURL(gCLineFriendListDataObj.mUrl);
    }
    private void ExternalSetup(Transform root, IsvViewObj vObj, UIScrollView scrollView) {
        GCLineFriendListViewObj gCLineFriendListViewObj = (GCLineFriendListViewObj)vObj;
        gCLineFriendListViewObj.mInviteButtonListener.mOnClickObj = new VoidObjDelegate(this.InviteButtonClick);
    }
    private void InviteButtonClick(GameObject go, object obj) {
        // mCurrentData keeps the clicked row's data for the callbacks that follow, which run after
        // this method returns.
        this.mCurrentData = (GCLineFriendListDataObj)obj;
        if (this.mCurrentData.mParent.IsLineConnecting()) {
            return;
        }
        CommonWindow instance = MonoSingleton<CommonWindow>.GetInstance();
        instance.Open("LineChatInviteConfNormal", new CommonWindow.CallBack(this.InviteCallback), null);
        // The [LineName] placeholder gets the shortened display name, not the raw name.
        instance.SetBodyStr(instance.GetBodyStr().Replace("[LineName]", this.mCurrentData.mDisplayName));
    }
    /// <summary>
    /// There are two passes. First, any text element longer than one UTF-16 char, such as a
    /// surrogate-pair emoji, becomes "□". Then any char with no glyph in the bitmap font becomes
    /// "□". For example, "A😀" becomes "A□" after the first pass.
    /// </summary>
    private string ReplaceDame(string org, BMFont bmfont) {
        string text = string.Empty;
        string text2 = string.Empty;
        StringInfo stringInfo = new StringInfo(org);
        for (int i = 0; i < stringInfo.LengthInTextElements; i++) {
            string text3 = stringInfo.SubstringByTextElements(i, 1);
            if (text3.Length != 1) {
                text += "□";
            }
            else {
                text += text3;
            }
        }
        for (int j = 0; j < text.Length; j++) {
            if (bmfont.GetGlyph((int)text[j]) != null) {
                text2 += text[j];
            }
            else {
                text2 += "□";
            }
        }
        return text2;
    }
    private void InviteCallback() {
        this.mCurrentData.mParent.SetLineConnecting(true);
        RequestManager instance = MonoSingleton<RequestManager>.GetInstance();
        PlayerData.LineFriend lineFriendDataByLineAccountId = Singleton<UserStatus>.GetInstance().GetLineFriendDataByLineAccountId(this.mCurrentData.mID);
        // If the friend can't be found, an error is shown and the connecting flag is cleared, so
        // the button works again.
        if (lineFriendDataByLineAccountId == null) {
            MonoSingleton<CommonWindow>.GetInstance().Open("LineChatInviteRoomAddErr", null, null);
            this.mCurrentData.mParent.SetLineConnecting(false);
            return;
        }
        instance.RequestLineAddMemberToChatRoom(new RequestManager.RequestCb(this.AddMemberResultCallback), Singleton<UserStatus>.GetInstance().mCurrCharRoom, new System.Collections.Generic.List<PlayerData.LineFriend>
        {
            lineFriendDataByLineAccountId
        }, true);
    }
    private void AddMemberResultCallback() {
        // The flag is cleared before the message request, so the list accepts clicks again while
        // that request is still pending.
        this.mCurrentData.mParent.SetLineConnecting(false);
        RequestManager instance = MonoSingleton<RequestManager>.GetInstance();
        PlayerData.LineFriend lineFriendDataByLineAccountId = Singleton<UserStatus>.GetInstance().GetLineFriendDataByLineAccountId(this.mCurrentData.mID);
        instance.RequestLineAddMemberToChatRoomMes(new RequestManager.LineAddMemberToChatRoomMesCB(this.AddMemberMesCallback), Singleton<UserStatus>.GetInstance().mCurrCharRoom, new System.Collections.Generic.List<PlayerData.LineFriend>
        {
            lineFriendDataByLineAccountId
        }, true);
    }
    private void AddMemberMesCallback(LineLineChatAddMemberMesResponse data) {
        if (data.is_success == 0) {
            // The error window's callback is InviteCallback, so confirming it retries from the
            // add-member step.
            MonoSingleton<CommonWindow>.GetInstance().Open("LineChatInviteResultSendErr", new CommonWindow.CallBack(this.InviteCallback), null);
            return;
        }
    }
}
