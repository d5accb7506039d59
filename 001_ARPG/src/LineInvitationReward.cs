/*
 * Wraps one invitation-reward row. It looks up the count label, message label, done marker and
 * item texture by child path at construction, and lets the caller set each one.
 */
using UnityEngine;

public class LineInvitationReward
{
	public LineInvitationReward(Transform transfrom)
	{
		mRoot = transfrom;
		mInvitationNumLabel = mRoot.BrutalFind("Num", true).GetComponent<UILabel>();
		mMessage = mRoot.BrutalFind("RewardContent", true).GetComponent<UILabel>();
		mDone = mRoot.BrutalFind("sumi", true).gameObject;
		mTexture = mRoot.BrutalFind("ItemTex", true).GetComponent<UITexture>();
	}
	Transform mRoot;
	int mInvitationNum;
	UILabel mInvitationNumLabel;
	UILabel mMessage;
	GameObject mDone;
	UITexture mTexture;
	public void SetInvitationNum(int num)
	{
		mInvitationNum = num;
		mInvitationNumLabel.text = num.ToString();
	}
	public void SetMessage(string message)
	{
		mMessage.text = message;
	}
	/// <summary>
	/// The done marker and item texture are exclusive: true shows the marker and hides the item,
	/// and false does the reverse.
	/// </summary>
	public void SetDone(bool val)
	{
		mDone.SetActive(val);
		mTexture.gameObject.SetActive(!val);
	}
	public void SetTexture(int id)
	{
		TextureAssetCallBack tac = new TextureAssetCallBack(ref mTexture, string.Empty, "Card/card_s_" + id + ".png");
	}
	public int GetInvitationNum()
	{
		return mInvitationNum;
	}
}
