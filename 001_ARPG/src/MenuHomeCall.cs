using UnityEngine;

// ホーム呼び出し (フレンドからのクエスト参加募集).
public class MenuHomeCall : MonoBehaviour
{
	public UILabel m_message;

	PlayerData.HomePopup mPopup = null;
	bool mIsOpen = false;

	public bool isOpen { get { return mIsOpen; } }

	public void SetOpen(PlayerData.HomePopup _popup, bool _isJoin)
	{
		mPopup = new PlayerData.HomePopup(_popup);
		mIsOpen = true;
		m_message.text = mPopup.actorName + "\n" + mPopup.questName;
		gameObject.SetActive(true);
	}

	void OnClick()
	{
		mIsOpen = false;
		mPopup = null;
		gameObject.SetActive(false);
	}
}
