// フレンドシーンの画面切り替え.
public class FriendController : Base
{
	// 画面のステップ (マッチングから戻るとき、グループチャットならチャットへ)
	public enum STEP
	{
		NO,
		/// <summary>
		/// Group chat screens that a return from matching can resume at.
		/// </summary>
		GROUPCHAT_GROUP,
		GROUPCHAT_CHATTING,
		GROUPCHAT_ROOM_NAME,
		GROUPCHAT_NEW_GROUP_SEL_FRND,
	}
}
