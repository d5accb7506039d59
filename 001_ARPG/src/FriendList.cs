/*
 * Defines the friend-list row pair for the scroll view. FrndListDataObj carries a friend and a
 * rank. FrndListViewObj finds its name, level, rank, login and detail button children by name and
 * fills them from that data in SetData.
 */
using UnityEngine;

// フレンドの一覧(行の表示とデータ).
public class FriendList
{
	// 1行: 名前、レベル、順位、最終ログイン、詳細ボタン.
	public class FrndListViewObj : IsvViewObj
	{
		public EventListener mDetailBtnListener;
		private UILabel mNameLbl;
		private UILabel mLvLbl;
		private UILabel mRankLbl;
		private UILabel mLoginLbl;

		public FrndListViewObj(Transform tran, float x, float y) : base(tran, x, y)
		{
			this.mNameLbl = ArpgExtensions.BrutalFind(this.mTran, "Name", true).GetComponent<UILabel>();
			this.mLvLbl = ArpgExtensions.BrutalFind(this.mTran, "Lv", true).GetComponent<UILabel>();
			this.mRankLbl = ArpgExtensions.BrutalFind(this.mTran, "Rank", true).GetComponent<UILabel>();
			this.mLoginLbl = ArpgExtensions.BrutalFind(this.mTran, "LoginTime", true).GetComponent<UILabel>();
			this.mDetailBtnListener = EventListener.Get(ArpgExtensions.BrutalFind(this.mTran, "DetailBtn", true).gameObject);
		}

		/// <summary>
		/// Matches the row-constructor delegate, so a scroll view can build these rows from a
		/// prefab.
		/// </summary>
		public static IsvViewObj Constructor(Transform tran, float x, float y)
		{
			return new FriendList.FrndListViewObj(tran, x, y);
		}

		public override void SetData(IsvDataObj dObj, bool selectedObjOnly = false)
		{
			FriendList.FrndListDataObj data = (FriendList.FrndListDataObj)dObj;
			this.mNameLbl.text = data.mFriendData.name;
			this.mLvLbl.text = data.mFriendData.level.ToString();
			this.mRankLbl.text = data.mRank.ToString();
			this.mLoginLbl.text = data.mFriendData.UserLoginStr("TimeBefore");
			// The friend's id is stored on the detail button's listener, so its handler can tell
			// which row was pressed.
			this.mDetailBtnListener.mObj = data.mFriendData.id;
		}
	}

	// 1行のデータ: フレンドと順位.
	public class FrndListDataObj : IsvDataObj
	{
		public PlayerData.Friend mFriendData;
		public int mRank;

		// 順位で並べる (CollectionSort の条件).
		public int SortRank
		{
			get { return this.mRank; }
		}
	}
}
