/*
 * Lists the player's LINE friends in one of two modes, each with its own InfiniteScrollView. The
 * two views share the same UIScrollView but use different row prefabs. SetBegin chooses the mode.
 * Invite mode first loads the reward list through SetRewards, which fills the reward widgets and
 * the invited list and then asks for the friend list. Chat-invite mode asks for the friend list
 * straight away. Either way SetFriends builds the row data from UserStatus.lineFriends and hands
 * it to the matching scroll view, and Update steps both views every frame. Rows reach back through
 * mParent to read the reward numbers and to set the connecting flag.
 */
using System.Collections.Generic;
using UnityEngine;

// LINE の友だち(サーバの LineFriendList)の一覧.
// 招待: 招待数と報酬(LineInvitationReward)を出し、行(LineFriendListViewObj)から LINE で招待を送る.
// チャット招待: 行(GCLineFriendListViewObj)から今のチャットルーム(UserStatus.mCurrCharRoom)に加える.
public class LineInvitation : MonoBhvEx
{
	private InfiniteScrollView mInviteSv;
	private InfiniteScrollView mChatInviteSv;
	private UILabel mInvitationNumLbl;
	/// <summary>
	/// Rebuilt on every reward response; widget i comes from the child named "Reward" + i.
	/// </summary>
	private List<LineInvitationReward> mRewards = new List<LineInvitationReward>();
	/// <summary>
	/// Never null: a null reward_list from the server is stored as an empty array.
	/// </summary>
	private SSvLineReward[] mRewardList = new SSvLineReward[0];
	/// <summary>
	/// Friend mids that have already been invited; SetFriends uses it to mark rows.
	/// </summary>
	private List<string> mInvitedList = new List<string>();
	private int mCurrentInvitationNum = 0;
	/// <summary>
	/// SetBegin resets this to false; otherwise it changes only through SetLineConnecting.
	/// </summary>
	private bool mIsLineConnecting = false;
	private bool mIsChatInvite = false;
	private bool mIsProfileRequested = false;

	protected override void OnInit()
	{
		// Starts hidden until SetBegin activates it.
		base.gameObject.SetActive(false);
	}

	protected override void LateInit()
	{
		Transform scroller = ArpgExtensions.BrutalFind(base.transform, "Scroller", true);
		this.mInvitationNumLbl = ArpgExtensions.BrutalFind(base.transform, "InvitationNum", true).GetComponent<UILabel>();
		// Both views use the same "Scroller" UIScrollView and differ only in row prefab and row
		// constructor. Only the view that SetFriends filled gets activated.
		this.mInviteSv = new InfiniteScrollView(new InfiniteScrollView.Builder
		{
			mScrollView = scroller.GetComponent<UIScrollView>(),
			mItemMarginBotton = 4f,
			mPrefab = ArpgExtensions.BrutalFind(scroller, "LineFriendListFrame", true).gameObject,
			mConstructorCb = new InfiniteScrollView.ConstructorDlg(LineFriendListViewObj.Constructor)
		});
		this.mChatInviteSv = new InfiniteScrollView(new InfiniteScrollView.Builder
		{
			mScrollView = scroller.GetComponent<UIScrollView>(),
			mItemMarginBotton = 4f,
			mPrefab = ArpgExtensions.BrutalFind(scroller, "GCLineFriendListFrame", true).gameObject,
			mConstructorCb = new InfiniteScrollView.ConstructorDlg(GCLineFriendListViewObj.Constructor)
		});
	}

	// 開く. _isChatInvite ならチャットルームへの追加、でなければ LINE 招待.
	public void SetBegin(bool _isChatInvite)
	{
		base.SecureInit();
		this.mIsChatInvite = _isChatInvite;
		this.mIsLineConnecting = false;
		base.gameObject.SetActive(true);
		// The invitation count only has meaning in invite mode, so the label is hidden in chat
		// mode.
		this.mInvitationNumLbl.gameObject.SetActive(!_isChatInvite);
		RequestManager rm = MonoSingleton<RequestManager>.GetInstance();
		if (_isChatInvite)
		{
			rm.RequestLineFriendList(new RequestManager.RequestCb(this.SetFriends));
		}
		else
		{
			// In invite mode the friend list is requested only after the rewards arrive, because
			// rows need mInvitedList to set mIsInvited.
			rm.RequestLineInvitationRewardList(new System.Action<LineInvitationRewardListResponse>(this.SetRewards));
		}
	}

	private void Update()
	{
		// 招待の送り主(自分の LINE のプロフィール)を LINE から取っておく.
		LineManagerApp lm = MonoSingleton<AppModuleScript>.GetInstance().getLineManager();
		if (!this.mIsProfileRequested && lm.IsReady())
		{
			// The flag is set before the request so the profile is asked for only once, even if
			// the callback never fires.
			this.mIsProfileRequested = true;
			lm.RequestGetUserProfile(delegate(bool success)
			{
			});
		}
		// Both views are stepped every frame, including the one that holds no data.
		this.mInviteSv.Step();
		this.mChatInviteSv.Step();
	}

	private void SetRewards(LineInvitationRewardListResponse _res)
	{
		// Null arrays from the server become empty ones, so the loops below and
		// GetMaxInvitationNumber run zero times instead of failing.
		this.mRewardList = _res.reward_list != null ? _res.reward_list : new SSvLineReward[0];
		this.mInvitedList = new List<string>(_res.invited_list != null ? _res.invited_list : new string[0]);
		// Old widgets are dropped before new ones are built, so a second response does not leave
		// duplicates.
		this.mRewards.Clear();
		for (int i = 0; i < this.mRewardList.Length; i++)
		{
			LineInvitationReward reward = new LineInvitationReward(ArpgExtensions.BrutalFind(base.transform, "Reward" + i, true));
			reward.SetInvitationNum(this.mRewardList[i].invitation_num);
			reward.SetMessage(this.mRewardList[i].item_name);
			reward.SetTexture(this.mRewardList[i].item_id);
			this.mRewards.Add(reward);
		}
		// Runs after mRewards is filled, so each new widget gets its done mark from the server's
		// current count.
		this.UpdateDone(_res.current_invitation_num);
		MonoSingleton<RequestManager>.GetInstance().RequestLineFriendList(new RequestManager.RequestCb(this.SetFriends));
	}

	private void SetFriends()
	{
		List<PlayerData.LineFriend> friends = Singleton<UserStatus>.GetInstance().lineFriends;
		int count = friends.Count;
		// Chat rows carry no invited flag, which is why they use a separate data class.
		if (this.mIsChatInvite)
		{
			GCLineFriendListDataObj[] array = new GCLineFriendListDataObj[count];
			for (int i = 0; i < count; i++)
			{
				array[i] = new GCLineFriendListDataObj
				{
					mID = friends[i].mid,
					mName = friends[i].name,
					mUrl = string.Empty,
					mParent = this
				};
			}
			this.mChatInviteSv.SetDataObjs(array, 0, 2147483647, null);
			this.mChatInviteSv.Activate(true, 0);
			return;
		}
		LineFriendListDataObj[] dObjs = new LineFriendListDataObj[count];
		for (int i = 0; i < count; i++)
		{
			dObjs[i] = new LineFriendListDataObj
			{
				mID = friends[i].mid,
				mName = friends[i].name,
				mUrl = string.Empty,
				mIsInvited = this.mInvitedList.Contains(friends[i].mid),
				mParent = this
			};
		}
		this.mInviteSv.SetDataObjs(dObjs, 0, 2147483647, null);
		this.mInviteSv.Activate(true, 0);
	}

	public bool IsLineConnecting()
	{
		return this.mIsLineConnecting;
	}

	public void SetLineConnecting(bool _connecting)
	{
		this.mIsLineConnecting = _connecting;
	}

	public int GetCurrentInvitationNumber()
	{
		return this.mCurrentInvitationNum;
	}

	// 報酬のある招待数の上限.
	public int GetMaxInvitationNumber()
	{
		int max = 0;
		for (int i = 0; i < this.mRewardList.Length; i++)
		{
			// For example, rewards at 1, 3 and 5 invitations give 5; with no rewards the result is
			// 0.
			max = Mathf.Max(max, this.mRewardList[i].invitation_num);
		}
		return max;
	}

	// 招待するたびにもらえる報酬のアイテム.
	public int GetEveryItemId()
	{
		for (int i = 0; i < this.mRewardList.Length; i++)
		{
			// Returns the item_id of the first entry whose every is nonzero; if there is no such
			// entry the result is 0.
			if (this.mRewardList[i].every != 0)
			{
				return this.mRewardList[i].item_id;
			}
		}
		return 0;
	}

	// 招待数を変え、届いた報酬に済の印を付ける.
	public void UpdateDone(int _invitationNum)
	{
		this.mCurrentInvitationNum = _invitationNum;
		// The label is updated in both modes, even while it is hidden in chat mode.
		this.mInvitationNumLbl.text = _invitationNum.ToString();
		for (int i = 0; i < this.mRewards.Count; i++)
		{
			// A reward is marked done when its threshold is at or below the count. For example, a
			// count of 3 with thresholds 1, 3 and 5 gives done, done, not done.
			this.mRewards[i].SetDone(this.mRewards[i].GetInvitationNum() <= _invitationNum);
		}
	}
}
