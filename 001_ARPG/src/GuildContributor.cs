/*
 * Runs a popup that lists guild contributors from UserStatus.mGuildContributors in an
 * InfiniteScrollView, using FriendList's row view type. OnInit hides the object, and LateInit
 * finds the children and builds the scroll view. OnActivate fills the rows, registers a gamepad
 * close handler and shows the object; OnDeactivate removes that handler and starts the scroll
 * view's deactivation. Update steps the scroll view, copies its alpha onto the root panel and
 * hides the object once the list is no longer active. A row's detail button looks the friend up by
 * id and shows their profile with an NPC friend-status override.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuildContributor : MonoBhvEx
{
	private UILabel mNoContributorLbl;

	private UILabel mTtlLbl;

	private GameObject mScrollerGo;

	private GameObject mCloseBtnGo;

	private UIPanel mRootPnl;

	/// <summary>
	/// Holds the last alpha copied to the panel, so the panel is only written when the scroll
	/// view's alpha changes.
	/// </summary>
	private float mIsvAlpha;

	private InfiniteScrollView mInfiniteSv;

	/// <summary>
	/// Set in DetailBtnClick, then read and cleared in RequestFriendDetailCb once the detail
	/// request returns.
	/// </summary>
	private PlayerData.Friend mCacheFriend;

	protected override void OnInit()
	{
		// The popup starts hidden; OnActivate is the shown path that makes it visible.
		base.gameObject.SetActive(false);
	}

	protected override void LateInit()
	{
		this.mNoContributorLbl = ArpgExtensions.BrutalFind(base.transform, "NoContributor", true).GetComponent<UILabel>();
		this.mTtlLbl = ArpgExtensions.BrutalFind(base.transform, "Title/StrTitle", true).GetComponent<UILabel>();
		Transform transform = ArpgExtensions.BrutalFind(base.transform, "Scroller", true);
		this.mScrollerGo = transform.gameObject;
		this.mCloseBtnGo = ArpgExtensions.BrutalFind(base.transform, "CloseBtn", true).gameObject;
		EventListener.Get(this.mCloseBtnGo).mOnClick = new VoidDelegate(this.CloseBtnClicked);
		this.mRootPnl = base.transform.GetComponent<UIPanel>();
		// The panel starts fully transparent, and Update then makes it follow the scroll view's
		// alpha.
		this.mRootPnl.alpha = 0f;
		this.mInfiniteSv = new InfiniteScrollView(new InfiniteScrollView.Builder
		{
			mScrollView = transform.GetComponent<UIScrollView>(),
			mItemMarginBotton = 4f,
			mPrefab = ArpgExtensions.BrutalFind(transform, "GuildMemberListFrame2", true).gameObject,
			mConstructorCb = new InfiniteScrollView.ConstructorDlg(FriendList.FrndListViewObj.Constructor)
		});
	}

	protected override void UnLateInit()
	{
	}

	protected override void OnActivate(bool immediate = false)
	{
		List<PlayerData.GuildContributor> mGuildContributors = Singleton<UserStatus>.GetInstance().mGuildContributors;
		// These are set the same way for any count; with zero contributors the list is empty and
		// the title shows 0.
		this.mNoContributorLbl.gameObject.SetActive(false);
		this.mScrollerGo.SetActive(true);
		int count = mGuildContributors.Count;
		// For example, 5 contributors replace "[num]" in the title text with "5".
		this.mTtlLbl.text = Singleton<TextResourceManager>.GetInstance().GetTextOrg("GuildContributorTitle").Replace("[num]", count.ToString());
		FriendList.FrndListDataObj[] array = new FriendList.FrndListDataObj[count];
		for (int i = 0; i < count; i++)
		{
			array[i] = new FriendList.FrndListDataObj
			{
				mFriendData = mGuildContributors[i].mFriend,
				mRank = mGuildContributors[i].mNum
			};
		}
		// Rows are sorted by the named "SortRank" key, taking mRank from each contributor's mNum.
		CollectionSort<FriendList.FrndListDataObj>.Sort(array, "SortRank");
		this.mInfiniteSv.SetDataObjs(array, 0, 2147483647, new InfiniteScrollView.ExternalSetupDlg(this.ExternalSetup));
		this.mInfiniteSv.Activate(false, 0);
		// The gamepad select button is routed to the close button; OnDeactivate removes the event
		// by matching this same callback.
		KeyboardGamepad.push(new KeyboardGamepad.Event
		{
			mSelectBtnCb = new KeyboardGamepad.Event.PhyBtnDlg(this.CloseBtnClickedCode)
		});
		base.gameObject.SetActive(true);
	}

	protected override void OnDeactivate(bool immediate = false)
	{
		KeyboardGamepad.removeEventContainsCb(new KeyboardGamepad.Event.PhyBtnDlg(this.CloseBtnClickedCode));
		this.mInfiniteSv.Deactivate(false);
	}

	private void CloseBtnClickedCode()
	{
		// Sending OnClick makes the gamepad close go through the same listener path as a tap.
		this.mCloseBtnGo.SendMessage("OnClick");
	}

	private void CloseBtnClicked(GameObject go)
	{
		this.Deactivate(false);
	}

	private void Update()
	{
		this.mInfiniteSv.Step();
		if (this.mIsvAlpha != this.mInfiniteSv.alpha)
		{
			this.mIsvAlpha = this.mInfiniteSv.alpha;
			this.mRootPnl.alpha = this.mIsvAlpha;
		}
		// The object is hidden only after the scroll view has finished deactivating.
		if (!this.mInfiniteSv.isActive)
		{
			base.gameObject.SetActive(false);
		}
	}

	private void ExternalSetup(Transform root, IsvViewObj vObj, UIScrollView scrollView)
	{
		FriendList.FrndListViewObj frndListViewObj = (FriendList.FrndListViewObj)vObj;
		// Every row's detail button is wired to DetailBtnClick.
		frndListViewObj.mDetailBtnListener.mOnClickObj = new VoidObjDelegate(this.DetailBtnClick);
	}

	private void DetailBtnClick(GameObject go, object obj)
	{
		List<PlayerData.GuildContributor> mGuildContributors = Singleton<UserStatus>.GetInstance().mGuildContributors;
		int i = 0;
		int count = mGuildContributors.Count;
		while (i < count)
		{
			// obj is cast to int and compared with friend ids. Only the first match sends a
			// request; if no id matches, nothing happens.
			if (mGuildContributors[i].mFriend.id == (int)obj)
			{
				this.mCacheFriend = mGuildContributors[i].mFriend;
				MonoSingleton<RequestManager>.GetInstance().RequestFriendDetail(new RequestManager.RequestFriendDetailDlg(this.RequestFriendDetailCb), this.mCacheFriend, false, true);
				break;
			}
			i++;
		}
	}

	private void RequestFriendDetailCb(PlayerData.Detail playerDetail)
	{
		MonoSingleton<CommonUserStatus>.GetInstance().SetData(new CommonUserStatus.Maker
		{
			playerDetail = playerDetail,
			closeCb = null,
			cancelBtnCb = null,
			chatBtnCb = null,
			friendRequestingBtnCb = null,
			limitReachedBtnCb = null,
			unfriendBtnCb = null,
			yesBtnsCb = null,
			noBtnsCb = null,
			overridenFndStat = new PlayerData.FRIEND_STAT?(PlayerData.FRIEND_STAT.NPC),
			overridenLoginTime = this.mCacheFriend.UserLoginStr("TimeBefore")
		});
		// Cleared after use, so a later callback cannot reuse an earlier friend.
		this.mCacheFriend = null;
	}
}
