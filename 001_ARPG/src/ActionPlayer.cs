/*
 * Sets up a networked player character (local player, remote player, or host-driven ghost) and
 * keeps its hit points, soul points and effects in step across clients using Photon RPCs. Awake
 * installs update_start and the RPC wrapper. initPlayer then runs setUserInfoRPC locally and sends
 * it buffered to other clients. setUserInfoRPC registers the player with the game and starts two
 * coroutines: initParameter on the local side only, which builds the damage parameters and sends
 * them as JSON, and initModel on every client, which waits for the model, those parameters and the
 * equip data, then builds attack tables, skills and effects before clearing loading. initAttack
 * reads the static commonData and askillData tables, so setInitData must run before any player
 * finishes initModel.
 */
using UnityEngine;
using Dorbetor;
using System;
using System.Collections;
using System.Collections.Generic;
using ARPG.Action;
using ARPG.Action.Utility;

public partial class ActionPlayer : Photon.MonoBehaviour
{
	const float walk_distance = 4.0f;

	const int move_layer_mask = 34304;
	const int move_layer_mask_stage = 33792;

	/// <summary>
	/// Assigned from the static counter in Awake, so the numbering is per process and the same
	/// player can have different values on different clients.
	/// </summary>
	int unique_id=0;
	int attack_unique_id = 0;

	/// <summary>
	/// Pre-incremented in Awake, so the first instance gets 1 and 0 means Awake has not run yet.
	/// </summary>
	static int unique_count = 0;
	public int UniqueId {get{return unique_id;}}
	public int AttackUniqueId {get{return attack_unique_id;}}

	public static float HitStopTime;

	ActionMain game;

	GameObject model;
	Camera cam;
	ActionCamera acam;
	LineRenderer line;
	int stage = -1;
	const float INTERVAL = 1.0f;

	bool touch;
	bool flick_move;
	float move_dist = 20.0f;

	bool input_move;

	Animation anim;
	CapsuleCollider bcol;

	Vector3 move_target;
	Vector3 move_target_dir;
	Vector3 target_point;

	Vector3 pos_xz;
	float pos_y;
	float v_y;
	float r_y;

	float attack_speed;
	float move_speed;

	TouchData td;

	bool moving;
	bool running;
	bool attack_cancel;
	bool jumping;
	bool damaged;
	bool escaping;
	bool escape_attack;
	int hp;
	int hp_max;
	int sp;
	int sp_max;
	Quaternion rotation;
	Vector3 move_vec;
	float no_damage;

	/// <summary>
	/// initShader clears this flag, and PlayHitRPC and PlayMaxComboRPC return early while it is
	/// false.
	/// </summary>
	bool valid = false;
	UpdateFunc update_func = null;

	bool synch = false;
	bool started = false;
	bool is_myplayer = false;

	/// <summary>
	/// initPlayer sets this from ghost_id &gt;= 0, and setCpuRPC later overwrites it with whether
	/// this client is the host.
	/// </summary>
	bool is_cpu = false;

	bool is_ghost = false;
	/// <summary>
	/// -1 means no ghost slot; getGhostId hands out 0, 1 or 2.
	/// </summary>
	int ghost_id = -1;

	bool is_player = false;

	public string getEquipParameter ()
	{
		return equip_json;
	}

	bool restrored = false;

	bool[] cpuMagic = new bool[3];

	GameObject owner;
	ActionPlayer owner_scr;

  PhotonPlayer mPhotonPlayerOwner;

	bool cleared = false, meeting = false, exited = false, disconnected;

	public bool KeyDisabled { get { return vk_disabled; } set { vk_disabled = value; } }

	public bool Disconnected { get { return this.disconnected; } }
	string player_name;
	int player_gender;
	int player_actor_score;
	string player_icon;
	int player_level;

	public string PlayerName {
		get { return player_name; }
	}

	public int playerGender {
		get { return player_gender; }
	}

	public int playerhp {
		get { return hp; }
	}

	public int playerscore {
		get { return player_actor_score; }
	}

	List<ActionEnemy> enemies;

	int attack_id = 0;

	int combo_count = 0;
	int combo_max = 0;
	bool max_combo = false;

	ComboInfo combo_info;

	int attack_amount = 0;
	int support_count = 0;
	int heal_amount = 0;

	public int WeaponType { get { return weapon_type; } }
	DataManager dtm;

	PlayerAnimCommon animc;

	AttackCollision acol;
	AttackData adata;
	int weapon_type = 0;

	string equip_json;

	bool loading, wait_continue = false;

	string user_id;


	Vector3 last_pos;

	VirtualKey2 vk;
	bool virtual_key = false;
	bool vk_disabled = false;
	ActionSettings.Input input_mode;

	public PlayerStatus getStatus (){
		return pstatus;
	}

	int dungeon_id = 0;

	MagicEffect meff;
	Action2D act2d;

	float magic_time = 0.0f;

	float delta_time = INTERVAL;

	bool mIsFriend = false;
	bool mIsNpc = false;

	CpuSkillSelector cpu_skill;

	PlayerStatus pstatus;
	PlayerSE se;

	RPCWrapper rpc;

	Attacking attacking;
	CollisionState collision_state;

	NavMeshAgent agent;
	Transform cpu_target;
	float move_distance;
	float agent_next_time;
	int mNoGroundCount;

	AttackTbl[] attack_tbl;
	Dictionary<int, AttackSkillTbl> attack_stbl;
	AttackEffect ate;
	List<string> renderers;

	/// <summary>
	/// GetComponentsInChildren skips inactive objects by default, so the model is activated while
	/// its renderers are gathered and hidden again afterwards. Only renderers whose name does not
	/// contain "shadow" are listed.
	/// </summary>
	void initShader()
	{
		renderers = new List<string>();
		model.SetActive(true);
		Renderer[] rs = model.GetComponentsInChildren<Renderer>();
		int num = rs.Length;
		for (int i = 0; i < num; ++i) {
			Renderer r = rs[i];
			string n = r.name;
			if (n.IndexOf("shadow") < 0){
				renderers.Add(n);			       
			}
		}
		model.SetActive(false);
		valid = false;
	}

	/// <summary>
	/// Throws if commonData has no entry for type. combo_max is the last combo index, so four combo
	/// entries give attack_tbl length 4 and combo_max 3. Entries 0 to 19 of pa are read for the
	/// animation set below.
	/// </summary>
	void initAttack(int type)
	{
		GameData.PlayerAttack pa = commonData[type];
		int num = pa.combo.Count;
		attack_tbl = new AttackTbl[num];
		combo_max = num - 1;
		for (int i = 0; i < num; ++i) {
			attack_tbl[i] = new AttackTbl(pa.combo[i], attack_speed);
		}
		List<int> skill_list = new List<int>();
		// Only skill slots 0 and 1 are checked here, and only magic whose attack id is above zero
		// adds an attack skill.
		for (int i = 0; i < 2; ++i) {
			int id = dparam.skill[i];
			MagicParam mp = dtm.Magic(id);
			if (mp != null && mp.attack > 0) {
				skill_list.Add(mp.attack);
			}
		}
		// The null check guards the loop below, which calls getAddonSkilList a second time.
		int[] addonSkilList = dparam.getAddonSkilList();
		if(addonSkilList != null)
		{
			foreach(int skillAddonId in dparam.getAddonSkilList())
			{
				MagicParam mp = dtm.Magic(skillAddonId);
				if(mp!=null && mp.attack > 0)
				{
					skill_list.Add(mp.attack);
				}
			}
		}
		createAttackSkillTbl(skill_list);
		animc = new PlayerAnimCommon();
		animc.idle = pa [0];
		animc.guard = pa [1];
		animc.damage = pa [2];
		animc.down = pa [3];
		animc.dead = pa [4];
		animc.standup = pa [5];
		animc.walk_f = pa [6];
		animc.walk_b = pa [7];
		animc.walk_r = pa [8];
		animc.walk_l = pa [9];
		// The run animations reuse the walk entries at indices 6 to 9.
		animc.run_f = pa [6];
		animc.run_b = pa [7];
		animc.run_r = pa [8];
		animc.run_l = pa [9];
		animc.magic = pa [14];
		animc.item = pa [15];
		animc.fitting = pa [16];
		animc.escape = pa [10];
		animc.stiff = pa [17];
		animc.kenrei = pa [18];
		animc.good = pa [19];
		animc.escape_l = pa [13];
		animc.escape_r = pa [12];
		animc.escape_b = pa [11];
	}


	/// <summary>
	/// Ids that are not in askillData are skipped. Dictionary.Add throws ArgumentException if the
	/// same attack id appears twice in sids.
	/// </summary>
	void createAttackSkillTbl(List<int> sids)
	{
		attack_stbl = new Dictionary<int, AttackSkillTbl>();
		foreach (int id in sids) {
			if (askillData.ContainsKey(id)) {
				attack_stbl.Add(id, new AttackSkillTbl(askillData[id], model.transform, transform));
			}
		}
	}

	/// <summary>
	/// Static tables shared by every player instance. If two input entries have the same type or
	/// id, the later one overwrites the earlier.
	/// </summary>
	static Dictionary<int, GameData.PlayerAttack> commonData;
	static Dictionary<int, SkillAttack> askillData;
	/// <summary>
	/// This overload replaces both tables; each array overload below replaces only one of them.
	/// </summary>
	public static void setInitData(List<GameData.PlayerAttack> dat, List<SkillAttack> skill)
	{
		commonData = new Dictionary<int, GameData.PlayerAttack>();
		foreach (GameData.PlayerAttack pa in dat) {
			commonData[pa.type] = pa;
		}
		askillData = new Dictionary<int, ActionPlayer.SkillAttack>();
		foreach (SkillAttack sa in skill) {
			askillData[sa.id] = sa;
		}
	}

	public static void setInitData(SSvSkillAttack[] list)
	{
		askillData = new Dictionary<int, ActionPlayer.SkillAttack>();
		foreach (SSvSkillAttack ssa in list) {
			SkillAttack sa = new SkillAttack (ssa);
			askillData [sa.id] = sa;
		}
	}

	public static void setInitData(SSvPlayerCombo[] list)
	{
		commonData = new Dictionary<int, GameData.PlayerAttack>();
		foreach (SSvPlayerCombo ssc in list) {
			GameData.PlayerAttack c = new GameData.PlayerAttack (ssc);
			commonData [c.type] = c;
		}
	}

	/// <summary>
	/// Uses the dictionary indexer, so an id that createAttackSkillTbl did not add throws
	/// KeyNotFoundException.
	/// </summary>
	public AttackSkillTbl getAttackSkill(int id)
	{
		return attack_stbl[id];
	}


	/// <summary>
	/// Calls the RPC method directly, so the hit effect plays only on this client.
	/// </summary>
	public void PlayHitEffect(Vector3 p)
	{
		PlayHitRPC(p);
	}

	[PunRPC]
	void PlayHitRPC(Vector3 p)
	{
		if (!valid) {
			return;
		}
		// リザルト中は何もしない
		if (this.game.isPlayingDemo()) {
			return;
		}

		if (this.ate == null) {
			return;
		}
		this.ate.PlayHit (p);
	}

	[PunRPC]
	void PlayLocusRPC(int flg)
	{
		if (this.ate == null) {
			return;
		}
		this.ate.PlayLocus (flg != 0);
	}

	[PunRPC]
	void PlayMaxComboRPC(int flg, int n)
	{
		if (!valid) {
			return;
		}
		// リザルト中は何もしない
		if (this.game.isPlayingDemo()) {
			return;
		}
		if (!this.model.activeSelf) {
			return;
		}
		// A nonzero flg anchors the effect to this player's transform; zero passes null.
		Transform tf_target = (flg != 0) ? transform : null;
		this.ate.PlayMaxCombo(tf_target, n);
	}



	void setVirtualKey()
	{
		input_mode = ActionSettings.InputMode;
		acam.setInputMode(input_mode);
		// Every input mode other than Swipe turns on the on-screen virtual key.
		virtual_key = (input_mode != ActionSettings.Input.Swipe);
		if (act2d != null) {
			act2d.activateVirtualKey(virtual_key);
		}
	}

	public string getUserId()
	{
		return user_id;
	}

	public GameObject getModel()
	{
		return model;
	}

	public bool isLoading()
	{
		return loading;
	}

	bool delayed_skill;

	AttackSkillTbl attack_skill;
	Vector3 addVec;

	bool attack_no_move;
	ActionEnemy attack_enemy;

	public Vector3 getMoveVector()
	{
		// A damaged player reports no movement, even if move_vec is still set.
		return damaged ? Vector3.zero : move_vec;
	}

	public bool isMoving()
	{
		return damaged ? false : (move_vec.magnitude > 0.001f);
	}

	public bool isAttacking()
	{
		return attacking != Attacking.None;
	}

	bool isValidEnemy(ActionEnemy e)
	{
		return e != null && e.isAlive();
	}

	float escape_ok_time = 0.0f;
	string escape_anim_name;
	bool mIsEscapeStop;
	Vector3 escape_v;
	float escape_spd = 1.0f;

	bool update_magic_now = false;

	GameObject mNowLockedEnemy;
	bool mKeepLockedEnemy;
	bool mIgnoreColli;
	bool anim_dont_change;
	bool anim_played;
	bool freeze;
	bool start_meeting;
	SoulOrbBase mSoulOrb;
	bool cam_ctrl;

	/// <summary>
	/// Applies the change locally and sends it unbuffered to other clients. It then schedules
	/// checkGhostSkill every second, starting after 5 seconds.
	/// </summary>
	public void setCpu()
	{
		setCpuRPC();
		rpc.RPC("setCpuRPC", PhotonTargets.Others);
		InvokeRepeating("checkGhostSkill", 5.0f, 1);
	}

	[PunRPC]
	void setCpuRPC()
	{
		if (start_meeting || meeting){
			exitRPC();
			return;
		}

		is_player = false;
		is_cpu = game.isHost();
		is_ghost = true;
		if (act2d != null) {
			act2d.setGhost(user_id, true);
		}

		if(is_cpu) {
			ghost_id = getGhostId();

			if (cpu_target == null) {
				create_cpu_target();
			}

			if (owner == null) {
				owner = game.getPlayer();
				owner_scr = game.getActionPlayer();				
			}
			set_update(new UpdateFunc(update_cpu_ready));
			GetComponent<CapsuleCollider>().enabled = true;


			List<PlayerData.Friend> friendList = Singleton<UserStatus>.GetInstance().playerFriends;
			// int.Parse(user_id) runs on every pass and throws if user_id is not numeric.
			for (int i = 0; i < friendList.Count; ++i) {
				PlayerData.Friend f = friendList[i];
				if (f.id == int.Parse(user_id)) {
					mIsFriend = true;
					break;
				}
			}
			Dorbetor.Log.d("setCpuRPC as cpu " + PlayerName);
		} else {
			set_update(new UpdateFunc(update_network_ready));
			anim_stop();
			GetComponent<CapsuleCollider>().enabled = true;
			Dorbetor.Log.d("setCpuRPC as ghost " + PlayerName);
		}

		// A ghost that is already dead goes straight into lateContinue.
		if (hp <= 0) {
			lateContinue();
		}
		if (mSoulOrb == null) {
			setSoulOrb();
		}
		if (mSoulOrb != null) {
			mSoulOrb.cancel(SoulOrbBase.CancelType.ToCpu);
		}
	}

	[PunRPC]
	void setPlayerRPC()
	{
	}

	/// <summary>
	/// Returns the lowest of 0, 1 and 2 that no listed player holds. For example, if players hold 0
	/// and 2 it returns 1; if all three are taken it falls back to 0.
	/// </summary>
	int getGhostId()
	{
		List<int> ids = new List<int>();
		ids.Add(0);
		ids.Add(1);
		ids.Add(2);
		List<ActionPlayer> list = game.getPlayers();
		foreach( ActionPlayer ap in list){
			if (ap == null) {
				continue;
			}
			// １体のみにする
			if(ids.Contains(ap.ghost_id)){
				ids.Remove(ap.ghost_id);
			}
		}
		return ids.Count > 0 ? ids[0] : 0;
	}

	/// <summary>
	/// Setting enabled to false stops Unity's per-frame callbacks for this component.
	/// </summary>
	void exitRPC()
	{
		exited = true;
		act2d.exit(user_id);
		enabled = false;
	}

	/// <summary>
	/// Used as the load callback passed to dtm.LoadEffect in initSkill. ghm captures this so the
	/// loader callbacks can use Unity's destroyed-object null check and free the asset if the
	/// player is gone.
	/// </summary>
	void setSoulEffectTexture(GameObject obj, GameObject pre)
	{
		ActionPlayer ghm = this;
		Transform tf = pre.transform;

		Transform text = Utility.FindChild(tf, "text");
		Renderer r = text.GetComponent<Renderer>();
		// Integer division rounds the skill id down to a multiple of 100. For example, 123456
		// gives 123400 and the name eff_skill_123400.
		int id = dparam.skill[2] / 100 * 100;
		string effect_name = string.Format("eff_skill_{0}", id);
		// Both loader callbacks increment this one counter, so results from either load count
		// toward the same limit of 3.
		int load_count = 0;
		AssetbundleLoader2.getInstance().Load("Effect/"+effect_name+".tga", delegate(AssetbundleLoader.LOADING_RESULT result, UnityEngine.Object asset){
			if (ghm == null) {
				AssetbundleLoader2.getInstance().Free(asset);
				return;
			}
			++load_count;
			if (result != AssetbundleLoader.LOADING_RESULT.SUCCESS && load_count < 3) {
				AssetbundleLoader2.getInstance().Load("Effect/"+effect_name+".tga", this.gameObject);
				return;
			}
			if (asset != null) {
				r.material.mainTexture = asset as Texture;
			}
		});

		Transform ftms = Utility.FindChild (tf, "character");
		Transform ftsm = Utility.FindChild (ftms, "Add_character");
		Renderer r2 = (ftms == null) ? null : ftms.GetComponent<Renderer> ();
		Renderer r3 = (ftsm == null) ? null : ftsm.GetComponent<Renderer> ();
		AssetbundleLoader2.getInstance().Load("Card/" + dparam.soulCharacter + ".png", delegate(AssetbundleLoader.LOADING_RESULT result, UnityEngine.Object asset){
			if (ghm == null) {
				AssetbundleLoader2.getInstance().Free(asset);
				return;
			}
			++load_count;
			if (result != AssetbundleLoader.LOADING_RESULT.SUCCESS && load_count < 3) {
				AssetbundleLoader2.getInstance().Load("Card/" + dparam.soulCharacter + ".png", this.gameObject);
				return;
			}
			if (asset != null) {
				if (r2 != null) {
					r2.material.SetTexture ("_MainTex", asset as Texture);
				}
				if (r3 != null) {
					r3.material.SetTexture ("_MainTex", asset as Texture);
				}
			}
		});
	}


	/// <summary>
	/// A ghost_id of zero or more marks the player as a cpu ghost. The buffered send lets clients
	/// that join later receive the user info as well.
	/// </summary>
	public void initPlayer (InitData d)
	{
		user_id = d._user_id.ToString ();
		is_myplayer = d.mine;
		ghost_id = d.ghost_id;
		is_cpu = ghost_id >= 0;

		setUserInfoRPC(d._user_id.ToString (), d.name, d.level, d.actor_score, is_cpu, d.is_npc);
		if (isLocalPlayer ()) {
			rpc.RPC("setUserInfoRPC", PhotonTargets.OthersBuffered, d._user_id.ToString (), d.name, d.level, d.actor_score, is_cpu, d.is_npc);
		}
	}

	/// <summary>
	/// The static pair is shared by every player, so only one error window is open at a time. The
	/// instance pair records which retry round this player last started.
	/// </summary>
	static int retryFittingRoomS;
	static bool errorFittingRoomS;
	int retryFittingRoom;
	bool errorFittingRoom;

	void createFittingRoom(int user_id, bool is_npc)
	{
		errorFittingRoom = false;
		retryFittingRoom = retryFittingRoomS;
		FittingRoom.Controller ctrl = null;
		// this == null is Unity's destroyed-object check; if the component is gone, the new model
		// is destroyed instead of kept.
		ctrl = FittingRoom.create("Player", user_id, is_npc, (FittingRoom.ResMes res, GameObject obj) => {
			if (this == null) {
				Destroy(obj);
				return;
			}
			if (res != FittingRoom.ResMes.OK) {
				errorFittingRoom = true;
				if (!errorFittingRoomS) {
					errorFittingRoomS = true;
					// Confirming the window raises the shared retry count. initModel sees its own
					// count fall behind and calls createFittingRoom again.
					MonoSingleton<CommonWindow>.GetInstance().Open("NetErrHttp", () => {
						errorFittingRoomS = false;
						++retryFittingRoomS;
						createFittingRoom(user_id, is_npc);
					}, null);
				}
			} else {
				model = obj;
				player_gender = ctrl.gender;
				if (model != null && ctrl.orb > 0) {
					SoulOrbManager.Create(model.transform, ctrl.orb, ctrl.orb_lv, false, isMine(), player_gender, CommonActor.GetWeapon(obj));
				}
			}
		}, is_ghost);
	}

	/// <summary>
	/// Runs only for the local player. It waits one frame at a time, first for game and then for
	/// the equip data. If ep is null, dparam stays unset and initModel keeps waiting.
	/// </summary>
	IEnumerator initParameter(int _user_id, bool is_npc)
	{
		while (game == null) {
			yield return 0;
		}
		user_id = _user_id.ToString ();
		pstatus = new PlayerStatus (transform, endStatusTrouble, devparam.status_up_limit, user_id);
		while (!game.isEquipParameterLoaded()) {
			yield return 0;
		}
		EquipParameter ep = game.getEquipParameter (_user_id, is_npc);
		if (ep != null) {
			hp_max = ep.hp;
			if (is_ghost && !mIsNpc) {
				// Ghosts that are not NPCs get scaled hit points. For example, 1000 hp with
				// ghost_hp 0.5 gives 500.
				hp_max = (int)(hp_max * devparam.ghost_hp);
			}
			adata.setEqupParameter (ep);
			dparam = new DamageParameter (ep, is_ghost, pstatus, dungeon_id, this);
			// Final evolution means a weapon evolution of 4 or more.
			mIsFinalEvo = ep.w_evo > 3;
			equip_json = Dorbetor.NewJSON.JsonEncode (ep);
			rpc.RPC("initParameterRPC", PhotonTargets.OthersBuffered, equip_json);
		}
	}

	[PunRPC]
	void initParameterRPC(string jp)
	{
		equip_json = jp;
		pstatus = new PlayerStatus (transform, endStatusTrouble, devparam.status_up_limit, user_id);
		EquipParameter ep = Dorbetor.NewJSON.JsonDecode<EquipParameter> (jp);
		mIsFinalEvo = ep.w_evo > 3;
		hp_max = ep.hp;
		adata.setEqupParameter (ep);
		dparam = new DamageParameter (ep, is_ghost, pstatus, dungeon_id, this);
	}

	/// <summary>
	/// The local player's model comes from the CommonActor singleton; any other player is built
	/// through createFittingRoom. The loop at the wait step needs the model, dparam and the equip
	/// data before setup continues.
	/// </summary>
	IEnumerator initModel(int _user_id, bool is_npc)
	{
		Dorbetor.Log.d("ActionPlayer.initModel start " + PlayerName);
		if (isMyPlayer ()) {
			CommonActor ca = MonoSingleton<CommonActor>.GetInstance();
			while (!ca.isCreated) {
				yield return 0;
			}
			model = ca.actor;
			ca.SetLayerPlayer();
			player_gender = Singleton<UserStatus>.GetInstance().playerActor.gender;
		}
		if (model == null) {
			createFittingRoom(_user_id, is_npc);
		}

		bool loading_card_data = true;
		RequestManager rm = MonoSingleton<RequestManager>.GetInstance();
		rm.RequestGetEquipedData(_user_id, is_npc, (string iconS, float atk_speed, float _move_speed) => {
			if (this == null) {
				return;
			}
			player_icon = iconS;
			attack_speed = atk_speed;
			// The raw speed is scaled by 7.2 (0.12 × 60); for example, 1.0 becomes 7.2.
			// setWeaponDataRPC sends the already scaled value, so receivers store it without
			// scaling again.
			move_speed = _move_speed * 0.12f * 60.0f;
			loading_card_data = false;
			Dorbetor.Log.d("ActionPlayer.initModel equip loaded " + PlayerName);
		}, is_ghost);

		while (model == null || dparam == null || loading_card_data) {
			yield return 0;
			// Retries only after the error window has raised the shared retry count past this
			// player's copy.
			if (errorFittingRoom && retryFittingRoom < retryFittingRoomS) {
				createFittingRoom(_user_id, is_npc);
			}
		}
		if (isLocalPlayer ()) {
			rpc.RPC("setWeaponDataRPC", PhotonTargets.OthersBuffered, player_icon, attack_speed, move_speed);
		}
		Utility.OperateChildren.exec(model, (GameObject obj) => {
			if (this == null) {
				return;
			}
			obj.layer = 11;
		});

		weapon_type = dparam.weapon_type;
		if (weapon_type == 3) {
			// The wand attack id is 404001 plus the attribute type minus one; for example,
			// attribute type 3 gives 404003.
			wand_attack = 404001 + dparam.atk_attr_type - 1;
		} else if (weapon_type == 2) {
			expansion = 410001 + dparam.atk_attr_type - 1;
		}
		initShader();
		ate = new AttackEffect (model.transform, dparam);
		anim = model.GetComponent<Animation>();
		AttackCollision.Offset ofst = (weapon_type == 1) ? AttackCollision.Offset.Sword
			: (weapon_type == 2) ? AttackCollision.Offset.Hammer
			: AttackCollision.Offset.None;
		acol = new AttackCollision (model.transform, hit_attack, Layer.ID.PlayerAttack, ofst);
		if (weapon_type == 1) {
			acol.setDefaultScale(new Vector3(1.0f, 1.17f, 1.0f));
		}
		initAttack(weapon_type);
		initSkill();
		initItem();
		// initAttack has already filled attack_tbl synchronously, so this loop normally does not
		// wait. If it does, it polls once per second.
		while (attack_tbl == null) {
			yield return new WaitForSeconds(1.0f);
		}
		if (model == null) {
			AssetbundleLoader loader = AssetbundleLoader.getInstance();
			loader.Debug("model is Null!");
		}
		// The model is attached under this transform, turned 180 degrees about Y, set up, and then
		// hidden again at the end of the block.
		model.SetActive(true);
		Transform tf = model.transform;
		tf.parent = transform;
		tf.localPosition = Vector3.zero;
		tf.localScale = Vector3.one;
		tf.localRotation = Quaternion.Euler(0.0f, 180.0f, 0.0f);
		anim = model.GetComponent<Animation>();
		anim.clip = anim[animc.idle].clip;
		anim.playAutomatically = false;
		int num = attack_tbl.Length;
		// Each combo animation plays at the equipped attack speed.
		for (int i = 0; i < num; ++i) {
			AttackTbl t = attack_tbl[i];
			Dorbetor.Log.d(string.Format("anim:[ {0} ]", t.anim));
			anim[t.anim].speed = attack_speed;
		}
		setAttackDistance(false);
		Renderer r = model.GetComponent<Renderer>();
		r.useLightProbes = true;
		model.SetActive(false);
		// The soul orb is set up and loading is cleared only after the game's equip parameters
		// have loaded; isLoading reports that flag.
		while (game == null || !game.isEquipParameterLoaded()) {
			yield return 0;
		}
		setSoulOrb();
		loading = false;
		Dorbetor.Log.d("ActionPlayer.initModel loaded " + PlayerName);
	}

	float attack_distance;
	float search_distance = 10.0f;
	int wand_attack = -1;
	int expansion = -1;
	int move_anim = -1;

	/// <summary>
	/// With AutoPlay on, the attack range is 8 for wands and 5 otherwise, and the search range is
	/// effectively unlimited. Otherwise lockon makes the attack range unlimited, and without lockon
	/// it is 8 for wands, 3 for cpu and 5 for everyone else. The search range for wands comes from
	/// the range of the wand attack magic.
	/// </summary>
	public void setAttackDistance(bool lockon)
	{
		if (Singleton<UserStatus>.GetInstance().AutoPlay) {
			attack_distance = weapon_type == 3 ? 8 : 5;
			search_distance = 9999;
			return;
		}
		if (!lockon)  {
			attack_distance = weapon_type == 3 ? 8 : is_cpu ? 3 : 5;
		} else {
			attack_distance = 9999;
		}
		search_distance = weapon_type == 3 ? dtm.Magic (wand_attack).range : is_cpu ? 20 : 10;
	}

	[PunRPC]
	void setUserInfoRPC(string uid, string name, int level, int actor_score, bool cpu, bool is_npc)
	{
		if (cpu) {
			string id = Singleton<UserStatus>.GetInstance().userId.ToString();
			if (uid == id) {
				return;
			}
		} else {
			is_player = true;
			if (ActionSettings.matchingType != Matching.ConnectType.SINGLE) {
                Dorbetor.Log.d("ActionPlayer.setUserInfoRPC name" + name + " owner" + (this.photonView.owner == null ? "null" : this.photonView.owner.name));
				if (!is_myplayer && this.photonView.owner == null) {
					is_player = false;
					cpu = true;
				}
			}
		}
		player_actor_score = actor_score;
		player_name = name;
		user_id = uid;
		player_level = level;
		// アクションゲームに登録
		if (game != null) {
			game.addPlayer(this);
		}
        Dorbetor.Log.d("ActionPlayer setUserInfoRPC addPlayer " + PlayerName);

		is_ghost = cpu;
		mIsNpc = is_npc;
		int ui = int.Parse (user_id);
		// Only the local side computes the parameters; other clients get them through
		// initParameterRPC.
		if (isLocalPlayer ()) {
			StartCoroutine (initParameter (ui, is_npc));
		}
		StartCoroutine (initModel (ui, is_npc));
	}

	public int ViewID { get { return photonView.viewID; } }

	public bool isRestoreInit()
	{
		return restrored && (stage < 0);
	}

	bool mIsFinalEvo = false;
	public bool isFinalEvo ()
	{
		return mIsFinalEvo;
	}

	[PunRPC]
	void setWeaponDataRPC (string icon, float atk_sp, float mv_sp)
	{
		player_icon = icon;
		attack_speed = atk_sp;
		move_speed = mv_sp;
	}

	bool mGimmicReady;
	int gimmic_loaded;
	int first_update;
	bool rannyuu;

	public WaitSkill[] waitSkill;
	static DevParam m_devparam;

	DamageParameter dparam;
	LockOn lockon;
	Vector3 mStartPos = Vector3.zero;
	/// <summary>
	/// The DevParam is created on first access; later calls to loadDevParam return early.
	/// </summary>
	static DevParam devparam {
		get {
			loadDevParam ();
			return m_devparam;
		}
	}

	public static void loadDevParam()
	{
		if (m_devparam != null) {
			return;
		}
		m_devparam = new DevParam (loadDevParam);
	}

	public DamageParameter getDamageParameter()
	{
		return dparam;
	}

	/// <summary>
	/// waitSkill always has two slots, even when there are more skills. A skill id with no magic
	/// entry is set to 0 so later code sees an empty slot. Effects load for every slot, but only
	/// slots 0 and 1 get wait timers.
	/// </summary>
	void initSkill()
	{
		sp_max = devparam.sp_max;

		int num = dparam.skill.Length;
		waitSkill = new WaitSkill[2];
		for (int i = 0; i < num; ++i) {
			int id = dparam.skill [i];
			if (id > 0) {
				MagicParam mp = dtm.Magic (id);
				if (mp == null) {
					dparam.skill [i] = 0;
					continue;
				}
				loadSkillEffect(id, i);
				if (i < 2) {
					waitSkill [i] = new WaitSkill (mp);
				}
			}
		}

		if (wand_attack > 0) {
			loadSkillEffect (wand_attack);
		}

		// The soul effect is loaded only for the local user's own character.
		if(isMyPlayer())
		{
			Dorbetor.Log.d("SOULEFFECT initSkill MyPlayer "+dparam.soulEffect+" "+PlayerName);
			dtm.LoadEffect (dparam.soulEffect, setSoulEffectTexture);
		}
		else
		{
			Dorbetor.Log.d("SOULEFFECT initSkill OtherPlayer "+(dparam.soulEffect+100)+" "+PlayerName);
		}
		cpu_skill = new CpuSkillSelector (this, dparam.skill);
	}

	int deb_id = 1;

	int attr_id = 68;
	void initItem()
	{
		int num = dparam.item.Length;
		for (int i = 0; i < num; ++i) {
			int id = dparam.item [i].id;
			if (id > 0) {
				loadSkillEffect(id);
			}
		}
	}

	/// <summary>
	/// Expects dtm.Magic to return an entry; a null result throws when effect is read. Each effect
	/// id above zero is loaded.
	/// </summary>
	public void loadSkillEffect(int id, int i = 2)
	{
		MagicParam mp = dtm.Magic (id);
		if (mp.effect > 0) {
			dtm.LoadEffect (mp.effect);
		}
		if (mp.effect2 > 0) {
			dtm.LoadEffect (mp.effect2);
		}
		if (mp.effect3 > 0) {
			dtm.LoadEffect (mp.effect3);
		}
	}

	/// <summary>
	/// Only slots that are currently disabled recover. The skill gauge is updated only for the
	/// player's own character.
	/// </summary>
	public void recoverSkill(bool full = false, float num = 1)
	{
		for (int i = 0; i < 2; ++i) {
			WaitSkill ws = waitSkill [i];
			if (ws != null && ws.Disabled) {
				float ws_time = ws.recover(full, num);
				if (isMyPlayer()) {
					act2d.setSkillValue(i, ws_time);
				}
			}
		}
	}

	public void debugHpMax()
	{
		resetHpMp();
		setSP(sp_max);
	}
	
	void resetHpMp()
	{
		setHP (hp_max, true);
		recoverSkill (true, 1.0f);
	}

	/// <summary>
	/// Clamps the value into the range 0 to hp_max, so 1200 with a maximum of 1000 stores 1000. The
	/// down animation plays only for an exact 0 with once set.
	/// </summary>
	void setHP(int val, bool once = false)
	{
		if (val == 0 && once && animc != null) {
			animPlay (animc.down, false);
		}
		hp = val;
		if (hp > hp_max) {
			hp = hp_max;
		}else if (hp < 0) {
			hp = 0;
		}
		if (null == act2d)
		{	return;
		}
		act2d.setHP (hp, hp_max, user_id, once, isMyPlayer ());
	}

	/// <summary>
	/// Does nothing when soul points are already full. The gain is scaled and truncated; for
	/// example, 10 × 1.5 × 1.2 gives 18. setSP then caps the total at sp_max.
	/// </summary>
	public void addSP(int val)
	{
		if(sp >= sp_max){
			return;
		}
		int new_val = (int)(val * pstatus.Up.Soul * dparam.AddOnSPRecover);
		setSP (sp+new_val);
	}

	/// <summary>
	/// Only the local player applies the change and forwards it unbuffered; calls on other clients
	/// are ignored.
	/// </summary>
	void setSP(int val, bool once = false)
	{
		if(isLocalPlayer())
		{
			setSPRPC (val, once);
			rpc.RPC("setSPRPC", PhotonTargets.Others, val, once);
		}
	}

	[PunRPC]
	void setSPRPC(int val, bool once = false)
	{
		int old_sp = sp;

		sp = val;
		if (sp >= sp_max) {
			sp = sp_max;
			if (isMyPlayer() && old_sp < sp_max) {
				se.Play (PlayerSE.ID.SoulMax);
			}
		} else if (sp < 0) {
			sp = 0;
		}
		if (null == act2d)
		{	return;
		}
		act2d.setSP (sp, sp_max, user_id, once);
	}

	public void setTutorialSP()
	{
		setSP (sp_max, true);
	}

	/// <summary>
	/// The buffered send makes clients that join later remove the player too.
	/// </summary>
	public void delPlayer()
	{
		delPlayerRPC();
		rpc.RPC("delPlayerRPC", PhotonTargets.OthersBuffered);
	}

	[PunRPC]
	void delPlayerRPC()
	{
		if (game != null) {
			game.removePlayer(this);
		}
		Destroy(gameObject);
	}

	void resetNetworkView()
	{
        mPhotonPlayerOwner = this.photonView.owner; 
	}

	/// <summary>
	/// loading stays true until initModel finishes. Each new player starts in update_start.
	/// </summary>
	void Awake()
	{
		Dorbetor.Log.d("ActionPlayer Awake");
		unique_id = ++unique_count;
		Dorbetor.Scene.DontDestroyOnLoad (gameObject);
		dtm = DataManager.get ();
		loading = true;
		resetNetworkView();
		synch = isLocalPlayer ();

		meff = new MagicEffect (this);
		
		adata = new AttackData ();
		set_update(new UpdateFunc(update_start));

		rpc = new RPCWrapper (this.photonView);
	}
}
