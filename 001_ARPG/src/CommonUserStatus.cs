// ユーザーの詳細ポップアップ.
using UnityEngine;

public class CommonUserStatus : MonoSingleton<CommonUserStatus>
{
	bool mIsActive = false;

	public bool isActive { get { return mIsActive; } }

	// 出す内容とボタンの動作.
	public class Maker
	{
		public PlayerData.Detail playerDetail;
		public CommonWindow.CallBack closeCb;
		public CommonWindow.CallBack cancelBtnCb;
		public CommonWindow.CallBack chatBtnCb;
		public CommonWindow.CallBack friendRequestingBtnCb;
		public CommonWindow.CallBack limitReachedBtnCb;
		public CommonWindow.CallBack unfriendBtnCb;
		public CommonWindow.CallBack yesBtnsCb;
		public CommonWindow.CallBack noBtnsCb;
		// 関係・最終ログインの表示を変えるとき
		public PlayerData.FRIEND_STAT? overridenFndStat;
		public string overridenLoginTime;
	}

	GameObject mWindow;
	CommonWindow.CallBack mCloseCb;

	// ユーザーの詳細を開く.
	public void SetData(Maker _maker)
	{
		// The window and its close button are built on first use and reused, so later calls only
		// relabel the same children.
		if (mWindow == null)
		{
			mWindow = new GameObject("Window");
			mWindow.transform.parent = transform;
			GameObject close = new GameObject("BtnClose");
			close.transform.parent = mWindow.transform;
			EventDelegate.Add(close.AddComponent<UIButton>().onClick, Close);
		}
		PlayerData.Detail detail = _maker.playerDetail;
		// A set override wins over the relation in the player detail, even when detail.stat
		// differs.
		PlayerData.FRIEND_STAT stat = _maker.overridenFndStat.HasValue ? _maker.overridenFndStat.Value : detail.stat;
		SetLabel("Name", detail.name);
		SetLabel("Level", detail.level.ToString());
		SetLabel("Message", detail.message);
		SetLabel("Guild", detail.guildName);
		SetLabel("Stat", stat.ToString());
		// Without an override, the last login time is formatted by wrapping it in a temporary
		// Friend and calling UserLoginStr with the TimeBefore key.
		SetLabel("LoginTime", _maker.overridenLoginTime != null ? _maker.overridenLoginTime : new PlayerData.Friend { loginTime = detail.lastLoginTime }.UserLoginStr("TimeBefore"));
		// Each open replaces the stored close callback, so only the latest caller's callback runs
		// on Close.
		mCloseCb = _maker.closeCb;
		mWindow.SetActive(true);
		mIsActive = true;
	}

	void SetLabel(string _name, string _text)
	{
		// Labels are found by child name and created with a UILabel the first time, so each name
		// maps to one label.
		Transform tr = mWindow.transform.Find(_name);
		if (tr == null)
		{
			tr = new GameObject(_name).transform;
			tr.parent = mWindow.transform;
			tr.gameObject.AddComponent<UILabel>();
		}
		tr.GetComponent<UILabel>().text = _text;
	}

	void Close()
	{
		mWindow.SetActive(false);
		mIsActive = false;
		if (mCloseCb != null)
		{
			mCloseCb();
		}
	}
}
