/*
 * Drives the map screen. Start runs the Load coroutine, which sends its requests one after another
 * and waits for RequestManager to become idle after each. The header and dungeon list are filled
 * only if master data is present and all four counted requests reported success through Loaded.
 * RefreshJoinDungeons switches to the joinable-room list. The static StartQuest is the common exit
 * from this screen into a quest: it is used by the dungeon rows, the join rows and the home-call
 * popup.
 */
using UnityEngine;
using System.Collections;

// マップ画面: データを読んで、ヘッダ(MapBg)とダンジョンの一覧を出す.
public class MapController : MonoBehaviour
{
	public enum STEP
	{
		LOAD,
		AREA_SEL,
		DUNGEON_SEL,
		DUNGEON_CATEGORY,
	}

	public MapBg m_mapBg;
	public MapDungeonFrameList m_dungeonList;
	public MapDungeonCategory m_dungeonCategory;

	// 表示するワールドとエリア
	public int m_worldId = 1;
	public int m_areaId = 1;

	/// <summary>
	/// LOAD until Load finishes; DUNGEON_SEL after Load; DUNGEON_CATEGORY after a join refresh.
	/// </summary>
	private STEP m_step = STEP.LOAD;
	public STEP step
	{
		get { return m_step; }
	}

	void Start()
	{
		StartCoroutine(Load());
	}

	// マスターデータ (とプレイヤー基本データ)、プレイヤーの状態、アイテム、エリア、ダンジョンを順に読んでから表示する.
	private IEnumerator Load()
	{
		RequestManager rm = MonoSingleton<RequestManager>.GetInstance();
		if (!rm.GetIsEnableMasterData())
		{
			// Master data and basic player data are sent together and awaited once; neither counts
			// toward m_loaded.
			rm.RequestMasterData();
			rm.RequestPlayerBasic();
			yield return WaitRequest();
		}
		// Reset here so only the four requests below are counted.
		m_loaded = 0;
		rm.RequestPlayerState(Loaded);
		yield return WaitRequest();
		rm.RequestItemStock(Loaded);
		yield return WaitRequest();
		rm.RequestQuestArea(m_worldId, Loaded);
		yield return WaitRequest();
		rm.RequestQuestDungeon(m_worldId, m_areaId, Loaded);
		yield return WaitRequest();
		// 失敗したものがあればエラーウィンドウが出ている.
		if (!rm.GetIsEnableMasterData() || m_loaded < 4)
		{
			yield break;
		}

		UserStatus us = Singleton<UserStatus>.GetInstance();
		m_mapBg.SetData();
		m_mapBg.SetBegin();
		m_mapBg.SetAreaBg(m_worldId, m_areaId);
		// The title is set only when the area is known for this world; otherwise the header keeps
		// its old title.
		if (us.playerAreas[m_worldId].ContainsKey(m_areaId))
		{
			m_mapBg.SetWorldTitle(us.playerAreas[m_worldId][m_areaId].title);
		}
		m_mapBg.SetActiveBtnSingle(true);
		m_mapBg.SetActiveBtnJoin(true);
		m_dungeonList.SetData(us.mapDungeons);
		m_step = STEP.DUNGEON_SEL;
	}

	/// <summary>
	/// Number of successful callbacks in the current Load pass; 4 means all of them completed.
	/// </summary>
	private int m_loaded = 0;

	private void Loaded()
	{
		++m_loaded;
	}

	private IEnumerator WaitRequest()
	{
		// Polls once per frame until no request is in flight.
		while (MonoSingleton<RequestManager>.GetInstance().GetIsRequesting())
		{
			yield return null;
		}
	}

	// 参加募集中のダンジョンを取り直して出す.
	public void RefreshJoinDungeons()
	{
		MonoSingleton<RequestManager>.GetInstance().RequestQuestDungeonJoin(delegate()
		{
			m_dungeonCategory.SetData(Singleton<UserStatus>.GetInstance().joinDungeons);
			m_step = STEP.DUNGEON_CATEGORY;
		});
	}

	// ダンジョンに入る: 戦闘の設定 (遊び方、チケット、ダンジョン) をして、クエスト前のストーリーへ.
	// ストーリー (AdvController) のあとマッチングしてクエストを始める.
	public static void StartQuest(Quest.Dungeon _dungeon, Matching.ConnectType _type, long _ticketId)
	{
		// These static settings must be set before the scene loads, because the next scenes read
		// them.
		ActionSettings.matchingType = _type;
		ActionSettings.ticketId = _ticketId;
		ActionSettings.setDungeon(_dungeon);
		// Cleared here; for join connections Matching.JoinRoom fills it in later with the room's
		// user.
		ActionSettings.setUserList(null);
		AdvController.m_dungeonId = _dungeon.stdId;
		AdvController.m_advType = AdvData.TYPE.BEFORE_DUNGEON;
		AdvController.m_backToStorySel = false;
		AdvController.m_backToMenu = false;
		Dorbetor.Scene.LoadLevel("Adventure", false);
	}

	public void Jump2FriendScene()
	{
		Dorbetor.Scene.LoadLevel("Friend", false);
	}
}
