/*
 * Shows one LINE friend row in an invite list and runs the invite flow for that row. SetData fills
 * in the name, picture and reward icon, and binds the invite button to InviteButtonClick with the
 * row's data. A click stores that data in mCurrentData and opens a confirmation window whose
 * callback is InviteCallback, which sends a LINE message. RewardCallback turns a successful send
 * into a server invite request, and ResultCallback shows the outcome and updates the parent list.
 */
using UnityEngine;

public class LineFriendListViewObj : IsvViewObj 
{
	UILabel mNameLabel;
	/// <summary>
	/// Friend whose invite is in progress. It is set on each click and read by every later callback
	/// of this row, so they all act on the friend last clicked here.
	/// </summary>
	LineFriendListDataObj mCurrentData;
	public EventListener mInviteButtonListener;
	UITexture mIcon;
	URLTextureLoader mURLTextureLoader;
	UISprite mInviteButton;
	UITexture mItemIcon;
	public LineFriendListViewObj(Transform tran, float x, float y):base(tran, x, y)
	{
		mNameLabel = mTran.BrutalFind("NameBase/Name", true).GetComponent<UILabel>();
		mInviteButtonListener = EventListener.Get(tran.BrutalFind("InviteBtn", true).gameObject);
		mIcon = mTran.BrutalFind("ProfileIcon", true).GetComponent<UITexture>();
		// mBlankTex is static, so the first row built keeps its icon's starting texture as the
		// placeholder every row reuses until Uninit clears it.
		if(mBlankTex == null)
		{
			mBlankTex = mIcon.mainTexture;
		}
		mTran.gameObject.AddComponent<URLTextureLoader>();
		mURLTextureLoader = mTran.gameObject.GetComponent<URLTextureLoader>();
		mURLTextureLoader.SetTexture(mIcon, mBlankTex);
		mInviteButton = tran.BrutalFind("InviteBtn", true).GetComponent<UISprite>();
		mItemIcon = mTran.BrutalFind("RareStoneIcon", true).GetComponent<UITexture>();
	}
	private static Texture mBlankTex = null;
	public override void Uninit()
	{
		if(mBlankTex != null)
		{
			mBlankTex = null;
		}
		mIcon = null;
	}
	/// <summary>
	/// Makes a name fit the bitmap font. Each text element longer than one UTF-16 char (such as a
	/// surrogate-pair emoji) becomes "□", then every char with no glyph in bmfont also becomes "□".
	/// For example, "A" followed by an emoji gives "A□".
	/// </summary>
	string ReplaceDame(string org, BMFont bmfont)
	{
		string strResrvd = string.Empty;
		string strResult = string.Empty;
		System.Globalization.StringInfo g = new System.Globalization.StringInfo(org); 
		for(int i = 0; i < g.LengthInTextElements; i++) 
		{ 
			string s = g.SubstringByTextElements(i, 1); 
			if(s.Length != 1)
			{
				strResrvd += "□";
			}
			else
			{
				strResrvd += s;
			}
		}
    	for(int i = 0;i < strResrvd.Length;i++)
    	{
    		if(bmfont.GetGlyph((int)strResrvd[i]) != null)
    		{
				strResult += strResrvd[i];
    		}
    		else
    		{
				strResult += "□";
    		}
    	}
		return strResult;
	}
	public override void SetData(IsvDataObj dObj, bool selectedObjOnly = false)
	{
		LineFriendListDataObj data = (LineFriendListDataObj)dObj;
		string resultName = ReplaceDame(data.mName, mNameLabel.font.bmFont);
		// Names over 8 chars keep the first 8 plus an ellipsis, so a 10-char name shows as 9
		// chars; a name of exactly 8 shows unchanged.
		if(resultName.Length > 8)
		{
			string insertName = resultName.Substring(0, 8) + "…";
			mNameLabel.text = insertName;
		}
		else
		{
			mNameLabel.text = resultName;
		}
		mInviteButtonListener.gameObject.SetActive(true);
		mInviteButtonListener.mObj = data;
		mInviteButtonListener.mOnClickObj = InviteButtonClick;
		mURLTextureLoader.ResetTexture();
		mURLTextureLoader.SetURL(data.mUrl);
		if(data.mIsInvited)
		{
			MarkInvited();
		}
		else
		{
			SetItemIcon(data.mParent.GetEveryItemId());
		}
	}
    void ExternalSetup(Transform root, IsvViewObj vObj, UIScrollView scrollView)
    {
        LineFriendListViewObj viewObj = (LineFriendListViewObj)vObj;

        viewObj.mInviteButtonListener.mOnClickObj = InviteButtonClick;
    }
	void ResultCallback(LineLineInviteResponse data)
	{
		if(data.is_already != 0)
		{
			// 既に処理済みだぉ
			MonoSingleton<CommonWindow>.GetInstance().Open("LineInviteResultProcessed", null, null);
			return;
		}
		// A count above the parent's maximum updates the count but does not mark the friend
		// invited or hide the reward icon.
		if(data.invitation_number > mCurrentData.mParent.GetMaxInvitationNumber())
		{
			// 最大うおーっ
			MonoSingleton<CommonWindow>.GetInstance().Open("LineInviteResultSendOk", null, null);
			mCurrentData.mParent.UpdateDone(data.invitation_number);
			return;
		}
		if(data.is_reward != 0)
		{
			// 報酬配布したぉ
			MonoSingleton<CommonWindow>.GetInstance().Open("LineInviteResultNormal", delegate()
			                                               {
				MonoSingleton<CommonWindow>.GetInstance().Open("LineInviteResultComplete", null, null);
				string doneMessage = MonoSingleton<CommonWindow>.GetInstance().GetBodyStr();
				doneMessage = doneMessage.Replace("XX人", data.invitation_number + "人");
				MonoSingleton<CommonWindow>.GetInstance().SetBodyStr(doneMessage);
				mCurrentData.mParent.UpdateDone(data.invitation_number);
				
			}, null);
			mCurrentData.mIsInvited = true;
			MarkInvited();
			return;
		}
		MonoSingleton<CommonWindow>.GetInstance().Open("LineInviteResultNormal", null, null);
		mCurrentData.mParent.UpdateDone(data.invitation_number);
		mCurrentData.mIsInvited = true;
		MarkInvited();
	}
	void RewardCallback(bool success)
	{
		// The flag is cleared before success is checked, so a failed send does not leave later
		// clicks blocked. The error window reuses InviteCallback to send again.
		mCurrentData.mParent.SetLineConnecting(false);
		if(!success)
		{
			MonoSingleton<CommonWindow>.GetInstance().Open("LineInviteResultSendErr", InviteCallback, null);
			return;
		}
		RequestManager rm = MonoSingleton<RequestManager>.GetInstance();
		LineManagerApp lm = MonoSingleton<AppModuleScript>.GetInstance().getLineManager();
		if(lm == null)
		{
			return;
		}
		LGCoreLite.UserProfile up = lm.GetUserProfile();
		string lineId = up.getUserId();
		rm.LineInvite(lineId, mCurrentData.mID, null, ResultCallback, true);
	}
	void DummyCallback()
	{
		RewardCallback(true);
	}
	void InviteButtonClick(GameObject go, object obj)
	{
		// 招待中だったら終了だぉ
		mCurrentData = (LineFriendListDataObj)obj;
		if(mCurrentData.mParent.IsLineConnecting())
		{
			return;
		}
		// At or above the maximum, the over-limit confirmation is shown. Its body gets the
		// friend's name prefixed and its "30人" token replaced by the real maximum.
		if(mCurrentData.mParent.GetCurrentInvitationNumber() >= mCurrentData.mParent.GetMaxInvitationNumber())
		{
			// 最大うおーっ
			MonoSingleton<CommonWindow>.GetInstance().Open("LineInviteConfOver", InviteCallback, null);
			string buyMessage = MonoSingleton<CommonWindow>.GetInstance().GetBodyStr();
			buyMessage = mCurrentData.mName + buyMessage;
			buyMessage = buyMessage.Replace("30人", mCurrentData.mParent.GetMaxInvitationNumber() + "人");
			MonoSingleton<CommonWindow>.GetInstance().SetBodyStr(buyMessage);
		}
		else
		{
			MonoSingleton<CommonWindow>.GetInstance().Open("LineInviteConfNormal", InviteCallback, null);
			string buyMessage = MonoSingleton<CommonWindow>.GetInstance().GetBodyStr();
			buyMessage = mCurrentData.mName + buyMessage;
			MonoSingleton<CommonWindow>.GetInstance().SetBodyStr(buyMessage);
		}
	}
	void InviteCallback()
	{
		// 招待中になるぉ
		mCurrentData.mParent.SetLineConnecting(true);
		LineManagerApp lm = MonoSingleton<AppModuleScript>.GetInstance().getLineManager();
		lm.SendMessage(GameData.GetLineMessageLine(170).tmp, "message", mCurrentData.mID, RewardCallback);
	}
	public static IsvViewObj Constructor(Transform tran, float x, float y)
	{
		return new LineFriendListViewObj(tran, x, y);
	}
	void MarkInvited()
	{
		mItemIcon.enabled = false;
	}
	/// <summary>
	/// Shows the reward icon. Only a positive id starts a load, for example "Card/card_s_12.png"
	/// for id 12; otherwise the current texture stays.
	/// </summary>
	public void SetItemIcon(int id)
	{
		mItemIcon.enabled = true;
		if(id > 0)
		{
			TextureAssetCallBack tac = new TextureAssetCallBack(ref mItemIcon, string.Empty, "Card/card_s_" + id + ".png");
		}
	}
}
