/*
 * Shows a quest invitation from a friend and closes it when tapped. For a join popup, the tap
 * starts the quest in that room through MapController.StartQuest.
 */
using UnityEngine;

// ホーム呼び出し (フレンドからのクエスト参加募集). タップで閉じ、参加募集ならそのルームに参加する.
public class MenuHomeCall : MonoBehaviour
{
	public UILabel m_message;

	PlayerData.HomePopup mPopup = null;
	bool mIsOpen = false;
	bool mIsJoin = false;

	public bool isOpen { get { return mIsOpen; } }

	public void SetOpen(PlayerData.HomePopup _popup, bool _isJoin)
	{
		// A separate HomePopup is built from the one passed in and kept for the click.
		mPopup = new PlayerData.HomePopup(_popup);
		mIsOpen = true;
		mIsJoin = _isJoin;
		m_message.text = mPopup.actorName + "\n" + mPopup.questName;
		gameObject.SetActive(true);
	}

	void OnClick()
	{
		// The popup is held in a local variable before the field is cleared, so the join below can
		// still use it.
		PlayerData.HomePopup popup = mPopup;
		mIsOpen = false;
		mPopup = null;
		gameObject.SetActive(false);
		if (mIsJoin && popup != null)
		{
			// マップの参加募集の行と同じく、チケット(ルームID)で参加する. 終わればメニューに戻る
			SSvQuestDungeon d = new SSvQuestDungeon();
			d.dungeon_id = popup.dungeonId;
			// The world id is derived from the dungeon id by Quest.Did2Wid.
			d.world_id = Quest.Did2Wid(popup.dungeonId);
			d.title = popup.questName;
			Singleton<UserStatus>.GetInstance().mDungeonStartsFromMenuScene = true;
			MapController.StartQuest(new Quest.Dungeon(d), Matching.ConnectType.JOIN, popup.roomId);
		}
	}
}
