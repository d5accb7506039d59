using System.Collections.Generic;

/// <summary>
/// プレイヤーとゲームの状態.
/// </summary>
public class UserStatus : Singleton<UserStatus>
{
	// メンテナンス中か(サーバからメンテナンスと返ったとき立つ).
	public bool isMaintenance = false;

	// ゲーム情報(アセットバンドルのサーバと版数).
	public GameData.Info gameInfo = null;

	//------------------------------------------------------------
	// ホーム(Menuシーン)で読むもの.
	//------------------------------------------------------------
	public PlayerData.Basic playerBasic = new PlayerData.Basic();
	public PlayerData.Actor playerActor = new PlayerData.Actor();
	public PlayerData.HomePub playerHomePub = new PlayerData.HomePub();
	public PlayerData.HomePopup playerHomePopup = null;
	public PlayerData.ChatPopup chatPopup = null;
	public PlayerData.LinePopup linePopup = null;
	public PlayerData.HomePopup lineHomePopup = null;
	// 工房(種別 → データ)
	public Dictionary<int, PlayerData.Factory> playerFactories = new Dictionary<int, PlayerData.Factory>();
	public Dictionary<GameData.NAVI_CHARA_TYPE, GameData.NaviChara> gameNaviCharas = new Dictionary<GameData.NAVI_CHARA_TYPE, GameData.NaviChara>();
	// 交換メニュー
	public List<GameData.TradeMenu> tradeMenus = new List<GameData.TradeMenu>();
	public PlayerData.LoginBonus playerLoginBonus = null;
	public PlayerData.TakeOverInfo takeOverInfo = null;
	// チャットの定型文(2つ)と自動発言
	public string[] mPresetMsgs = new string[] { string.Empty, string.Empty };
	public List<SSvAutoWord> mAutoWords = new List<SSvAutoWord>();
	// 装備中のカード
	public List<CardData> equipedCards = new List<CardData>();

	public CardData GetMainEquipedCard(CardData.TYPE _type)
	{
		foreach (CardData card in equipedCards)
		{
			if (card.type == _type)
			{
				return card;
			}
		}
		return null;
	}
}
