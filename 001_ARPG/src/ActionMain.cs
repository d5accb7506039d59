/*
 * Runs one battle as a shared singleton. A coroutine waits for master data, equipment and player
 * state, then builds the players and stage 0's enemies and sets ready; start_action begins play.
 * Defeating the last enemy of a stage drops a treasure box and then either opens a warp zone or,
 * on the final stage, clears the quest; warp moves to the next stage. finishQuest sends the result
 * once and opens the meeting room after the reply. finish destroys the players, the UI, the camera
 * and the battle object itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ARPG.Action;
using ARPG.Action.Define;

/// <summary>
/// 戦闘シーンの管理
/// </summary>
public class ActionMain : MonoBehaviour
{
	/// <summary>
	/// Set in Awake and cleared only by this object's own OnDestroy, so the most recently created
	/// battle wins.
	/// </summary>
	static ActionMain instance;

	public static ActionMain getInstance()
	{
		return instance;
	}

	/// <summary>戦闘の時計（秒）</summary>
	public static float Time_realtimeSinceStartup
	{
		// Uses real time since startup, so the clock keeps running when timeScale changes or the
		// battle is paused.
		get { return Time.realtimeSinceStartup; }
	}

	/// <summary>自動発言</summary>
	public class AutoWord
	{
		public enum ID
		{
			Start,
			HpRecovered,
			Fortis,
			Clear,
		}
	}

	/// <summary>戦闘結果（ボスへのダメージ）</summary>
	public class Result
	{
		public Dictionary<int, int> boss_damage = new Dictionary<int, int>();

		public void addBossDamage(int boss_id, int damage)
		{
			int d;
			// TryGetValue leaves d at 0 for a new boss, so hits of 50 then 30 give a total of 80.
			boss_damage.TryGetValue(boss_id, out d);
			boss_damage[boss_id] = d + damage;
		}
	}

	/// <summary>行動記録（スキル・ソウルの使用回数）</summary>
	public class ApolloData
	{
		/// <summary>
		/// Indexed by skill slots 0 and 1; finishQuest sends these counts together with the soul
		/// count.
		/// </summary>
		public int[] mSkillCount = new int[2];
		public int mSoulCount;
	}

	/// <summary>ステージの敵配置（Data/stage の1行）</summary>
	class StageEnemy
	{
		public int stage;
		public int enemy;
		public Vector3 pos;
	}

	/// <summary>
	/// The tables are static, so they survive between battles and Start requests them only once.
	/// </summary>
	static Dictionary<int, SSvEnemy> enemy_tbl;
	static Dictionary<int, SSvEnemyAttack> enemy_attack_tbl;

	List<ActionPlayer> players = new List<ActionPlayer>();
	List<ActionEnemy> enemies = new List<ActionEnemy>();
	/// <summary>
	/// Maps each stage number to the players on it; setPlayerStage and removePlayer keep it up to
	/// date.
	/// </summary>
	Dictionary<int, List<ActionPlayer>> stage_players = new Dictionary<int, List<ActionPlayer>>();
	Dictionary<int, ActionPlayer.EquipParameter> equip = new Dictionary<int, ActionPlayer.EquipParameter>();
	List<StageEnemy> layout = new List<StageEnemy>();
	List<long> treasures = new List<long>();
	Result result = new Result();
	ApolloData apollo = new ApolloData();
	ActionPlayer my_player;
	Action2D act2d;
	/// <summary>
	/// Stays -1 until Start finishes loading, then becomes 0 for the first stage.
	/// </summary>
	int stage = -1;
	/// <summary>
	/// Holds the highest stage number in the layout; defeating the last enemy on this stage clears
	/// the quest.
	/// </summary>
	int last_stage;
	int kill;
	int total_damage;
	float start_time;
	bool equip_loaded;
	bool ready;
	bool started;
	bool paused;
	bool cleared;
	bool finished;
	bool result_sent;

	/// <summary>誰かがステージをクリアした</summary>
	public bool AnyoneCleared;
	/// <summary>ミーティングルーム中</summary>
	public bool Meeting;

	void Awake()
	{
		instance = this;
		// 戦闘のオブジェクトはステージ（ミーティングルームのモデル）の読み込みを越えて残る（finish で消す）
		Dorbetor.Scene.DontDestroyOnLoad(gameObject);
		gameObject.AddComponent<PhotonView>();
		gameObject.AddComponent<ActionRPC>();
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	IEnumerator Start()
	{
		act2d = Action2D.get();
		RequestManager rm = MonoSingleton<RequestManager>.GetInstance();
		// Base data is fetched only if no earlier battle has loaded it, and the loop yields one
		// frame at a time until the callback sets the flag.
		if (enemy_tbl == null)
		{
			bool loaded = false;
			rm.RequestBaseData(delegate(GetBaseDataResponse res)
			{
				setBaseData(res);
				loaded = true;
			});
			while (!loaded)
			{
				yield return 0;
			}
		}
		loadLayout();
		UserStatus us = Singleton<UserStatus>.GetInstance();
		if (us.playerState == null)
		{
			rm.RequestPlayerState(null);
		}
		if (string.IsNullOrEmpty(us.playerActor.name))
		{
			rm.RequestCurrentActor();
		}
		List<int> users = new List<int>();
		users.Add(us.userId);
		if (ActionSettings.getUserList() != null)
		{
			users.AddRange(ActionSettings.getUserList());
		}
		rm.RequestUserEquipList(users.ToArray(), delegate(SSvActionEquip[] list)
		{
			setEquipParameter(list);
		});
		// Waits for the equipment callback, the player state and every pending request, because
		// createPlayers reads all of them.
		while (!equip_loaded || us.playerState == null || rm.GetIsRequesting())
		{
			yield return 0;
		}
		createPlayers();
		// The stage becomes 0 only after the players exist, and ready is set last so that callers
		// polling isReady see a complete setup.
		stage = 0;
		createEnemies(stage);
		ready = true;
	}

	/// <summary>マスターデータ（コンボ、スキル攻撃、Tips、敵）を戦闘に渡す</summary>
	public static void setBaseData(GetBaseDataResponse res)
	{
		// Null lists are replaced with empty arrays so the player side always receives a table.
		ActionPlayer.setInitData(res.equip_attack != null ? res.equip_attack : new SSvPlayerCombo[0]);
		ActionPlayer.setInitData(res.skill_attack_list != null ? res.skill_attack_list : new SSvSkillAttack[0]);
		if (res.tips_list != null)
		{
			ActionTutorial.initData(res.tips_list);
		}
		enemy_tbl = new Dictionary<int, SSvEnemy>();
		if (res.enemy_list != null)
		{
			foreach (SSvEnemy e in res.enemy_list)
			{
				enemy_tbl[e.id] = e;
			}
		}
		enemy_attack_tbl = new Dictionary<int, SSvEnemyAttack>();
		if (res.enemy_attack_list != null)
		{
			foreach (SSvEnemyAttack a in res.enemy_attack_list)
			{
				enemy_attack_tbl[a.id] = a;
			}
		}
	}

	/// <summary>ダンジョンの敵配置（Data/stage：dungeon stage enemy x z のタブ区切り）</summary>
	void loadLayout()
	{
		Quest.Dungeon d = ActionSettings.getDungeon();
		// Without a dungeon the id is 0, and the first matching row's dungeon is adopted, so rows
		// from only one dungeon load. With rows for dungeons 5 then 7, only the rows for 5 are
		// kept.
		int id = (d != null) ? d.stdId : 0;
		TextAsset t = Resources.Load<TextAsset>("Data/stage");
		string[] lines = (t != null && t.text != null) ? t.text.Replace("\r", "").Split('\n') : new string[0];
		// The loop starts at 1 to skip the header row. Rows with fewer than five columns are
		// skipped, and x and z are parsed with invariant culture so a dot always marks decimals.
		for (int i = 1; i < lines.Length; ++i)
		{
			string[] c = lines[i].Split('\t');
			if (c.Length < 5 || (int.Parse(c[0]) != id && id != 0))
			{
				continue;
			}
			if (id == 0)
			{
				id = int.Parse(c[0]);
			}
			StageEnemy se = new StageEnemy();
			se.stage = int.Parse(c[1]);
			se.enemy = int.Parse(c[2]);
			se.pos = new Vector3(float.Parse(c[3], System.Globalization.CultureInfo.InvariantCulture), 0, float.Parse(c[4], System.Globalization.CultureInfo.InvariantCulture));
			layout.Add(se);
			if (se.stage > last_stage)
			{
				last_stage = se.stage;
			}
		}
	}

	void setEquipParameter(SSvActionEquip[] list)
	{
		UserStatus us = Singleton<UserStatus>.GetInstance();
		if (list != null)
		{
			foreach (SSvActionEquip e in list)
			{
				equip[e.user_id] = new ActionPlayer.EquipParameter(e);
			}
			// If the local user id is still 0, the first equipment entry's user becomes the local
			// user.
			if (us.userId == 0 && list.Length > 0)
			{
				us.userId = list[0].user_id;
			}
		}
		equip_loaded = true;
	}

	/// <summary>自分と、一緒に遊ぶユーザ（ルームにいるその端末のプレイヤー）、装備データの中の NPC（CPU）を出す</summary>
	void createPlayers()
	{
		UserStatus us = Singleton<UserStatus>.GetInstance();
		ActionPlayer.InitData d = new ActionPlayer.InitData();
		d._user_id = us.userId;
		d.mine = true;
		d.name = us.playerActor.name;
		d.level = (us.playerState != null) ? us.playerState.level : 1;
		my_player = createPlayer(d, null);
		List<int> party = ActionSettings.getUserList();
		List<PhotonPlayer> devices = new List<PhotonPlayer>(PhotonNetwork.otherPlayers);
		int ghost = 0;
		foreach (ActionPlayer.EquipParameter ep in equip.Values)
		{
			// Entries are skipped for the local user and for anyone who is neither in the party
			// nor marked as an NPC.
			bool member = party != null && party.Contains(ep.user_id);
			if (ep.user_id == us.userId || (!member && !ep.is_npc))
			{
				continue;
			}
			ActionPlayer.InitData c = new ActionPlayer.InitData();
			c._user_id = ep.user_id;
			c.level = 1;
			// Party members are paired with the remaining network players in list order, one
			// device each. When the devices run out, any further members are created as local CPU
			// players with a ghost_id.
			if (member && devices.Count > 0)
			{
				// ネットワークで届くとおり、その端末の持ち物として出て、その装備パラメータが来る
				c.name = devices[0].name;
				ActionPlayer ap = createPlayer(c, devices[0]);
				devices.RemoveAt(0);
				ap.photonView.RPC("initParameterRPC", PhotonTargets.All, Dorbetor.NewJSON.JsonEncode(ep));
				continue;
			}
			// ghost_id counts 0, 1, 2 and so on over the CPU players created in this loop.
			c.ghost_id = ghost++;
			c.is_npc = true;
			c.name = "NPC" + ep.user_id;
			createPlayer(c, null);
		}
	}

	/// <summary>プレイヤーを出す（owner：持ち主の端末、null なら自分）</summary>
	ActionPlayer createPlayer(ActionPlayer.InitData d, PhotonPlayer owner)
	{
		GameObject go = new GameObject("Player" + d._user_id);
		go.tag = "Player";
		PhotonView view = go.AddComponent<PhotonView>();
		if (owner != null)
		{
			view.ownerId = owner.ID;
		}
		ActionPlayer ap = go.AddComponent<ActionPlayer>();
		ap.initPlayer(d);
		addPlayer(ap);
		return ap;
	}

	void createEnemies(int stg)
	{
		foreach (StageEnemy se in layout)
		{
			SSvEnemy p;
			if (se.stage != stg || !enemy_tbl.TryGetValue(se.enemy, out p))
			{
				continue;
			}
			GameObject go = new GameObject(string.IsNullOrEmpty(p.data) ? "Enemy" + p.id : p.data);
			go.transform.position = se.pos;
			ActionEnemy e = go.AddComponent<ActionEnemy>();
			List<SSvEnemyAttack> atk = new List<SSvEnemyAttack>();
			SSvEnemyAttack a;
			// Attack ids follow the enemy id: enemy 12 gets attacks 1201, 1202 and so on up to the
			// first missing id, so any gap ends the list.
			for (int id = p.id * 100 + 1; enemy_attack_tbl.TryGetValue(id, out a); ++id)
			{
				atk.Add(a);
			}
			e.init(p, atk, stg, act2d != null ? act2d.createEnemyGauge(go.name) : null);
			enemies.Add(e);
		}
	}

	//------------------------------------------------------------
	// 流れ
	//------------------------------------------------------------

	public bool isReady()
	{
		return ready;
	}

	public bool isStarted()
	{
		return started;
	}

	/// <summary>ロードが終わった：戦闘開始</summary>
	public void start_action()
	{
		started = true;
		start_time = Time_realtimeSinceStartup;
		foreach (ActionPlayer ap in players)
		{
			ap.initPosition(Vector3.zero, 0, stage, false);
		}
		ActionCamera cam = ActionCamera.getInstance();
		if (cam != null && my_player != null)
		{
			cam.startPlayer(my_player.gameObject);
		}
		sendAutoWord(AutoWord.ID.Start);
	}

	public bool isPaused()
	{
		return paused;
	}

	public bool isPlayingDemo()
	{
		return cleared || finished;
	}

	public bool isCleared()
	{
		return cleared;
	}

	public float getDeltaTime()
	{
		// Returns 0 while paused, so anything that moves by this delta stops without touching
		// timeScale.
		return paused ? 0 : Time.deltaTime;
	}

	void Update()
	{
		if (!started || finished)
		{
			return;
		}
		// Game over is checked only once the local player is dead, and then only if every non-null
		// player in the list is also dead.
		if (my_player != null && my_player.isDead() && !cleared)
		{
			bool all_dead = true;
			foreach (ActionPlayer ap in players)
			{
				if (ap != null && !ap.isDead())
				{
					all_dead = false;
				}
			}
			if (all_dead)
			{
				finishQuest(false);
			}
		}
	}

	/// <summary>敵が倒れた：ステージの敵がいなくなればワープゾーン（最後のステージならクリア）</summary>
	public void enemyDead(ActionEnemy e)
	{
		++kill;
		// The stage count is taken after the removal, so the last enemy of a stage leaves zero and
		// the code continues below.
		enemies.Remove(e);
		if (getEnemies(stage).Count > 0)
		{
			return;
		}
		// ステージ最後の敵は宝箱を落とす（ボスは良い箱）
		Quest.Dungeon d = ActionSettings.getDungeon();
		TreasureBox.Instantiate(d != null ? d.gacha_id : 0, e.isBoss() ? 118 : 117, e.transform.position, Quaternion.identity, 0, null);
		// Reaching or passing last_stage means the final stage: every player is told to clear, and
		// the quest finishes after a 2 second delay.
		if (stage >= last_stage)
		{
			cleared = true;
			foreach (ActionPlayer ap in players)
			{
				if (ap != null)
				{
					ap.clear();
				}
			}
			StartCoroutine(delayFinish(2.0f));
			return;
		}
		// Otherwise a warp zone is placed where the enemy fell, with a child named Effect and a 60
		// second timer for this stage, and it is parented to the battle object.
		GameObject wz = new GameObject("WarpZone");
		wz.transform.position = e.transform.position;
		new GameObject("Effect").transform.parent = wz.transform;
		WarpZone w = wz.AddComponent<WarpZone>();
		w.setTimer(60.0f, stage);
		w.setZeroEnemy(true);
		Entry(wz);
	}

	IEnumerator delayFinish(float t)
	{
		yield return new WaitForSeconds(t);
		finishQuest(true);
	}

	/// <summary>ワープ：次のステージへ</summary>
	public void warp()
	{
		++stage;
		createEnemies(stage);
		foreach (ActionPlayer ap in players)
		{
			if (ap != null)
			{
				ap.initPosition(Vector3.zero, 0, stage, false);
			}
		}
	}

	/// <summary>クエスト終了：結果を送って結果画面、ミーティングルームへ</summary>
	void finishQuest(bool clear)
	{
		// The finished flag stops a second call, for example when both the all-dead check and the
		// clear delay fire.
		if (finished)
		{
			return;
		}
		finished = true;
		// Elapsed time is truncated to whole seconds, so 95.8 seconds is sent as 95.
		int time = (int)(Time_realtimeSinceStartup - start_time);
		if (act2d != null)
		{
			act2d.setResult(clear, time, kill);
		}
		my_player.startResult();
		Quest.Dungeon d = ActionSettings.getDungeon();
		// Boss damage is flattened into parallel id and value arrays in dictionary order.
		int[] dm_ids = new int[result.boss_damage.Count];
		int[] dm_vls = new int[result.boss_damage.Count];
		int n = 0;
		foreach (KeyValuePair<int, int> kv in result.boss_damage)
		{
			dm_ids[n] = kv.Key;
			dm_vls[n++] = kv.Value;
		}
		int[] apollo_info = new int[] { apollo.mSkillCount[0], apollo.mSkillCount[1], apollo.mSoulCount };
		// 使ったアイテム（持ち込んだ数から減った分、1個1件）
		List<int> items = new List<int>();
		ActionPlayer.DamageParameter.Item[] have = my_player.getDamageParameter().item;
		SSvDeckItem[] had = equip[Singleton<UserStatus>.GetInstance().userId].items;
		for (int i = 0; i < have.Length; ++i)
		{
			// Each unit used since the start adds the item id once: bringing 3 and having 1 left
			// adds the id twice.
			for (int k = have[i].num; k < had[i].num; ++k)
			{
				items.Add(have[i].id);
			}
		}
		// The meeting room opens 2 seconds after the server replies, whether or not the request
		// succeeded; result_sent records the outcome.
		MonoSingleton<RequestManager>.GetInstance().RequestQuestEnd(QuestEndRequest.Create(clear ? 1 : 0, d != null ? d.stdId : 0, items.Count, items.ToArray(), treasures.Count, treasures.ToArray(), time, kill, 0, clear ? 100 : 0, stage, 0, new int[0], apollo_info.Length, apollo_info, 0, new int[0], dm_ids.Length, dm_ids, dm_vls), delegate(bool ok)
		{
			result_sent = ok;
			Invoke("startMeeting", 2.0f);
		});
	}

	public bool isResultSent()
	{
		return result_sent;
	}

	/// <summary>ミーティングルーム（一人なら MeetingRoom がすぐ次のシーンへ進める）</summary>
	void startMeeting()
	{
		Meeting = true;
		new GameObject("MeetingRoom").AddComponent<MeetingRoom>();
	}

	/// <summary>ミーティングルームに集まる人（CPU・ゴーストは数えない）</summary>
	public int MeetingPlayerNum
	{
		get
		{
			int n = 0;
			foreach (ActionPlayer ap in players)
			{
				if (ap != null && !ap.isGhost())
				{
					++n;
				}
			}
			return n;
		}
	}

	/// <summary>ミーティングルームを始める：各プレイヤーの戦績と、いちばん攻撃した人</summary>
	public void startMeetingRoom(Transform t)
	{
		Entry(t.gameObject);
		ActionSettings.Result.PlayerInfo max = null;
		// The player with the highest attack is chosen, and on a tie the earlier player is kept.
		foreach (ActionPlayer ap in players)
		{
			ActionSettings.Result.PlayerInfo info = ap.getResultInfo();
			if (max == null || info.attack > max.attack)
			{
				max = info;
			}
		}
		foreach (ActionPlayer ap in players)
		{
			if (ap != null)
			{
				ap.startMeeting(t, t, max, my_player.getResultInfo());
			}
		}
	}

	/// <summary>戦闘を終える（次のシーンは MeetingRoom が決める）</summary>
	public void finish()
	{
		// Destroying this object at the end also destroys everything Entry parented to it.
		foreach (ActionPlayer ap in players)
		{
			if (ap != null)
			{
				Destroy(ap.gameObject);
			}
		}
		players.Clear();
		if (Action2D.get() != null)
		{
			Destroy(Action2D.get().gameObject);
		}
		if (ActionCamera.getInstance() != null)
		{
			Destroy(ActionCamera.getInstance().gameObject);
		}
		Destroy(gameObject);
	}

	//------------------------------------------------------------
	// プレイヤー・敵
	//------------------------------------------------------------

	public void addPlayer(ActionPlayer ap)
	{
		// Adding the same player twice has no effect.
		if (!players.Contains(ap))
		{
			players.Add(ap);
		}
	}

	public void removePlayer(ActionPlayer ap)
	{
		players.Remove(ap);
		foreach (List<ActionPlayer> l in stage_players.Values)
		{
			l.Remove(ap);
		}
	}

	public void setPlayerStage(ActionPlayer ap, int from, int to)
	{
		List<ActionPlayer> l;
		// Moves the player out of its old stage list and into the new one, creating the new list
		// on first use; from may be a stage that has no list.
		if (stage_players.TryGetValue(from, out l))
		{
			l.Remove(ap);
		}
		if (!stage_players.TryGetValue(to, out l))
		{
			l = new List<ActionPlayer>();
			stage_players[to] = l;
		}
		if (!l.Contains(ap))
		{
			l.Add(ap);
		}
	}

	public List<ActionPlayer> getPlayers()
	{
		return players;
	}

	/// <summary>ステージ stg にいるプレイヤー</summary>
	public List<ActionPlayer> getPlayers(int stg)
	{
		List<ActionPlayer> l;
		// An unknown stage returns a new empty list, so changes made to it are not kept.
		return stage_players.TryGetValue(stg, out l) ? l : new List<ActionPlayer>();
	}

	/// <summary>ステージ stg の敵（-1 で全部）</summary>
	public List<ActionEnemy> getEnemies(int stg)
	{
		// A negative stage returns the live list itself rather than a copy, so any change to it
		// changes the battle's list.
		if (stg < 0)
		{
			return enemies;
		}
		List<ActionEnemy> l = new List<ActionEnemy>();
		foreach (ActionEnemy e in enemies)
		{
			if (e != null && e.Stage == stg)
			{
				l.Add(e);
			}
		}
		return l;
	}

	public GameObject getPlayer()
	{
		return my_player != null ? my_player.gameObject : null;
	}

	public ActionPlayer getActionPlayer()
	{
		return my_player;
	}

	public int getStage()
	{
		return stage;
	}

	/// <summary>生きているプレイヤーから比べて選ぶ</summary>
	ActionPlayer selectPlayer(int stg, System.Func<ActionPlayer, float> val, bool high)
	{
		ActionPlayer r = null;
		// The first living player sets the baseline, and later players replace it only on a strict
		// improvement. With HP 40, 70, 70 and high set, the first player with 70 wins.
		float best = 0;
		foreach (ActionPlayer ap in getPlayers(stg))
		{
			if (ap == null || ap.isDead())
			{
				continue;
			}
			float v = val(ap);
			if (r == null || (high ? v > best : v < best))
			{
				r = ap;
				best = v;
			}
		}
		return r;
	}

	public ActionPlayer getPlayer_HighPow(int stg)
	{
		return selectPlayer(stg, delegate(ActionPlayer ap) { return ap.getPower(); }, true);
	}

	public ActionPlayer getPlayer_LowPow(int stg)
	{
		return selectPlayer(stg, delegate(ActionPlayer ap) { return ap.getPower(); }, false);
	}

	public ActionPlayer getPlayer_HighHP(int stg)
	{
		return selectPlayer(stg, delegate(ActionPlayer ap) { return ap.getHp(); }, true);
	}

	public ActionPlayer getPlayer_LowHP(int stg)
	{
		return selectPlayer(stg, delegate(ActionPlayer ap) { return ap.getHp(); }, false);
	}

	/// <summary>list の状態異常にかかっているプレイヤー（いなければ null）</summary>
	public ActionPlayer getPlayer_StatusTrouble(List<StatusTrouble> list, int stg)
	{
		foreach (ActionPlayer ap in getPlayers(stg))
		{
			// Only the Down status is checked, and the first matching living player in the stage
			// list is returned.
			if (ap != null && !ap.isDead() && list != null && list.Contains(ap.getStatus().Down.Status))
			{
				return ap;
			}
		}
		return null;
	}

	public bool isHost()
	{
		return PhotonPlayer.Local.isMasterClient;
	}

	public bool isEquipParameterLoaded()
	{
		return equip_loaded;
	}

	public ActionPlayer.EquipParameter getEquipParameter(int user_id, bool is_npc)
	{
		ActionPlayer.EquipParameter ep;
		equip.TryGetValue(user_id, out ep);
		return ep;
	}

	/// <summary>与えたダメージと撃破（自分の分を数える）</summary>
	public void addDamage(bool mine, int val, bool kill)
	{
		// Only damage dealt by the local player is added to the total.
		if (mine)
		{
			total_damage += val;
		}
	}

	public Result getResult()
	{
		return result;
	}

	public ApolloData getApolloData()
	{
		return apollo;
	}

	/// <summary>宝箱を拾った（自分の分を結果に送る）</summary>
	public void getTreasure(long gacha_id, TreasureRank rank, bool mine)
	{
		if (mine)
		{
			treasures.Add(gacha_id);
		}
	}

	/// <summary>シーンに置く（シーンと一緒に消える）</summary>
	public void Entry(GameObject o)
	{
		// Objects parented here are destroyed together with the battle object in finish.
		o.transform.parent = transform;
	}

	public void setLightProbesAmount(GameObject o, bool flg)
	{
		foreach (Renderer r in o.GetComponentsInChildren<Renderer>())
		{
			r.useLightProbes = flg;
		}
	}

	//------------------------------------------------------------
	// 発言
	//------------------------------------------------------------

	/// <summary>自動発言（設定された定型文を出す）</summary>
	public void sendAutoWord(AutoWord.ID id)
	{
		List<SSvAutoWord> words = Singleton<UserStatus>.GetInstance().mAutoWords;
		foreach (SSvAutoWord w in words)
		{
			// Auto word ids in user data are one higher than AutoWord.ID, so Start (0) matches id
			// 1. Only enabled entries count, and the first match is sent.
			if (w.id == (int)id + 1 && w.toggle != 0)
			{
				sendChatMessage(w.msg, true);
				return;
			}
		}
	}

	public void sendIsTyping(bool flg)
	{
	}

	public long getRoomId()
	{
		return ActionSettings.ticketId;
	}

	/// <summary>発言を出す（自動発言はここでサーバに送る。チャット欄の発言は送ってから来る）</summary>
	public void sendChatMessage(string msg, bool auto)
	{
		if (auto)
		{
			// Only auto messages go to the server here; both kinds are shown locally under the
			// local player's name.
			MonoSingleton<RequestManager>.GetInstance().RequestMeetingFreeChat(null, getRoomId(), msg);
		}
		if (act2d != null && my_player != null)
		{
			act2d.showChat(my_player.PlayerName, msg);
		}
	}

	/// <summary>ミーティングルームの再挑戦: 同じダンジョンに入り直すか聞き、OKならストーリー(クエスト前)からマッチングへ</summary>
	public void SetStpWindow(bool open)
	{
		Quest.Dungeon d = ActionSettings.getDungeon();
		// Does nothing when closing or when there is no current dungeon.
		if (!open || d == null)
		{
			return;
		}
		CommonWindow cw = MonoSingleton<CommonWindow>.GetInstance();
		cw.Open("MeetingRestart", delegate()
		{
			// On OK, the story scene before this dungeon is loaded; cancel does nothing.
			AdvController.m_dungeonId = d.stdId;
			AdvController.m_advType = AdvData.TYPE.BEFORE_DUNGEON;
			Dorbetor.Scene.LoadLevel("Adventure", false);
		}, delegate() { });
		// Fills the [stp] placeholder in the window text with the dungeon's stp value.
		cw.SetBodyReplace("[stp]", d.stp.ToString());
	}
}
