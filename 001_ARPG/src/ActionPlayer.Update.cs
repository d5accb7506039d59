/*
 * Partial ActionPlayer holding nested data types for attacks, equipment, damage, skill tables and
 * cooldowns, plus the per-frame driver. Update checks enemy bullets by distance, ticks the
 * no-damage timer, and calls whichever update_func set_update installed, so behaviour is a
 * swappable state. update_start waits for loading and the game start and fills the HUD and stats;
 * reset_update_player then picks the local, network or CPU loop. Normal attacks run one coroutine
 * per combo stage, and each stops once attacking or attack_id changes. Enemy hits arrive through
 * getDamaged, apply only where this player runs locally, and sync HP by RPC.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ARPG.Action;
using ARPG.Action.Define;

public partial class ActionPlayer
{
	public delegate void UpdateFunc();

	/// <summary>攻撃中の状態（大小比較するので並び順に意味がある）</summary>
	public enum Attacking
	{
		None,
		Normal,
		Skill,
		Stop,
		Via,
	}

	/// <summary>コリジョン発生状態</summary>
	public enum CollisionState
	{
		Normal,
		Through,
		Guard,
	}

	/// <summary>魔法エフェクトの対象（4以上は敵に当たる）</summary>
	public enum EffectType
	{
		None,
		PlayerMulti,
		PlayerSingle,
		EnemyStatus,
		EnemyMulti,
		EnemySingle,
	}

	/// <summary>
	/// 攻撃データ（敵に渡すダメージ情報）
	/// </summary>
	public class AttackData
	{
		public ActionPlayer player;
		public int power;
		public int attr;
		public bool guard;
		public float force;
		public MagicParam skill;
		public EnemyStatus.Parameter[] status;
		/// <summary>0:通常 1:スキル攻撃 2:物理魔法 3:魔法</summary>
		public int type;
		public int combo;
		public AttackEffect effect;
		public float cr;
		public float cb;
		public bool sattack;
		public Vector3 vec;
		public Collider collider;
		public bool orb;
		public float orb_skill;
		public int orb_sp;
		public float recover = 1.0f;
		public bool mDisableAbility;
		public EquipParameter equip;
		public float addon_critical;
		public int special;

		/// <summary>
		/// Only type 3 (magic) is non-physical. ActionEnemy.calcDamage uses this to choose def or
		/// mdef.
		/// </summary>
		public bool Physical { get { return type != 3; } }

		/// <summary>
		/// Fields not set here (equip, addon_critical, special, vec, collider, recover) keep their
		/// earlier values when an instance is refilled, as comboAttack does with adata on every
		/// stage.
		/// </summary>
		public void set(ActionPlayer ap, int pow, int at, bool gd, float fc, MagicParam mp, EnemyStatus.Parameter[] st, int tp, int cmb, AttackEffect ae, float _cr, float _cb, bool sa = false)
		{
			player = ap;
			power = pow;
			attr = at;
			guard = gd;
			force = fc;
			skill = mp;
			status = st;
			type = tp;
			combo = cmb;
			effect = ae;
			cr = _cr;
			cb = _cb;
			sattack = sa;
			orb = false;
		}

		public void setEqupParameter(EquipParameter ep)
		{
			equip = ep;
		}

		public void setForce(float f)
		{
			force = f;
		}

		public void setAddonCritical(float c)
		{
			addon_critical = c;
		}

		public void setSpecial(int s)
		{
			special = s;
		}
	}

	/// <summary>
	/// 装備パラメータ（UserEquipList の SSvActionEquip から作る）
	/// </summary>
	public class EquipParameter
	{
		public int user_id;
		public bool is_npc;
		public int hp;
		public float atk;
		public float def;
		public float matk;
		public float mdef;
		public float tatk;
		public float critical;
		public float critical_val;
		public int[] skill;
		public int w_std_id;
		public int w_sub_type;
		public int w_attribute;
		public int w_evo;
		public int teq_effect;
		public float add_skill;
		public float add_boost;
		public float add_potion;
		public float add_critical;
		public float add_buff;
		public float add_heal;
		public float t_recover;
		public SSvDeckItem[] items;

		public EquipParameter()
		{
		}

		public EquipParameter(SSvActionEquip e)
		{
			user_id = e.user_id;
			// Any nonzero is_npc counts as true. The skill and items array references are shared
			// with e, not copied.
			is_npc = e.is_npc != 0;
			hp = e.hp;
			atk = e.atk;
			def = e.def;
			matk = e.matk;
			mdef = e.mdef;
			tatk = e.tatk;
			critical = e.critical;
			critical_val = e.critical_val;
			skill = e.skill;
			w_std_id = e.w_std_id;
			w_sub_type = e.w_sub_type;
			w_attribute = e.w_attribute;
			w_evo = e.w_evo;
			teq_effect = e.teq_effect;
			add_skill = e.add_skill;
			add_boost = e.add_boost;
			add_potion = e.add_potion;
			add_critical = e.add_critical;
			add_buff = e.add_buff;
			add_heal = e.add_heal;
			t_recover = e.t_recover;
			items = e.items;
		}
	}

	/// <summary>
	/// 戦闘中に使うダメージ計算用パラメータ（装備＋強化状態）
	/// </summary>
	public class DamageParameter
	{
		public class Item
		{
			public int id;
			public int num;
			public string name;
		}

		EquipParameter ep;
		PlayerStatus ps;
		/// <summary>
		/// Three slots: 0 and 1 are the skill buttons and 2 is the soul. Missing entries stay 0,
		/// which the HUD treats as no skill.
		/// </summary>
		public int[] skill = new int[3];
		public Item[] item;
		public int weapon_type;
		public int atk_attr_type;
		public int soulEffect;
		public string soulCharacter;
		public int special;
		public float PDef;
		public float MDef;

		public DamageParameter(EquipParameter e, bool is_ghost, PlayerStatus s, int dungeon_id, ActionPlayer ap)
		{
			ep = e;
			ps = s;
			int n = (e.skill == null) ? 0 : e.skill.Length;
			// Copies at most three skills; extra ones are dropped.
			for (int i = 0; i < 3 && i < n; ++i)
			{
				skill[i] = e.skill[i];
			}
			n = (e.items == null) ? 0 : e.items.Length;
			item = new Item[n];
			// Items are copied into new Item objects, so decrementing num in useItem leaves
			// e.items unchanged.
			for (int i = 0; i < n; ++i)
			{
				item[i] = new Item();
				item[i].id = e.items[i].id;
				item[i].num = e.items[i].num;
				item[i].name = e.items[i].name;
			}
			weapon_type = e.w_sub_type;
			atk_attr_type = e.w_attribute;
			soulEffect = e.teq_effect;
			soulCharacter = e.w_std_id.ToString();
			PDef = e.def;
			MDef = e.mdef;
		}

		/// <summary>物理攻撃倍率（威力 100 で攻撃力そのまま）</summary>
		public float PPA { get { return ep.atk * ps.Up.PAtk * 0.01f; } }
		/// <summary>魔法攻撃倍率</summary>
		public float PMA { get { return ep.matk * ps.Up.MAtk * 0.01f; } }
		/// <summary>必殺（ソウル）攻撃倍率</summary>
		public float PKA { get { return (ep.tatk > 0 ? ep.tatk : ep.atk) * ps.Up.MAtk * 0.01f; } }
		/// <summary>
		/// Critical chance times the buff multiplier. ActionEnemy compares it with Random.value, so
		/// 0.1 means 10%.
		/// </summary>
		public float cr { get { return ep.critical * ps.Up.Critical; } }
		public float cb { get { return ep.critical_val; } }
		public float AddOnSPRecover { get { return 1.0f + ep.add_boost; } }
		public float AddOnSkillRecover { get { return 1.0f + ep.add_skill; } }
		public float AddOnHPRecover { get { return ep.t_recover; } }
		/// <summary>
		/// Always null, so ActionEnemy applies no status from these attacks.
		/// </summary>
		public EnemyStatus.Parameter[] AddOnEnemyStatus { get { return null; } }

		public int[] getAddonSkilList()
		{
			return null;
		}

		public float getAddonHeal()
		{
			return ep.add_heal;
		}

		public float getAddonBuff()
		{
			return ep.add_buff;
		}

		public float getAddonPortion()
		{
			return ep.add_potion;
		}

		public float getAddonCritical()
		{
			return ep.add_critical;
		}
	}

	/// <summary>
	/// スキル攻撃データ（SSvSkillAttack）
	/// </summary>
	public class SkillAttack
	{
		public int id;
		public SSvSkillAttack data;

		public SkillAttack(SSvSkillAttack d)
		{
			id = d.id;
			data = d;
		}
	}

	/// <summary>
	/// スキル攻撃の流れ（前・攻撃・後の3つのシーケンス）
	/// </summary>
	public class AttackSkillTbl
	{
		public class Seq
		{
			public string anim;
			public float time;
			public int effect;
			public string origin;
			public float delay;
			public CollisionState col_state;
		}

		/// <summary>
		/// Index 0 is the lead-in, 1 the attack and 2 the follow-through. An entry is null when its
		/// animation name is empty.
		/// </summary>
		public Seq[] seq = new Seq[3];
		public float speed;
		public float move_time;
		public int move_type;
		public List<float> time = new List<float>();
		public List<float> force = new List<float>();
		public Vector3 scale = Vector3.one;
		public float[] camera;
		Transform model;
		Transform root;

		public AttackSkillTbl(SkillAttack sa, Transform m, Transform r)
		{
			SSvSkillAttack d = sa.data;
			model = m;
			root = r;
			seq[0] = makeSeq(d.anim0, d.time0, d.effect0, d.origin0, d.delay0, CollisionState.Normal);
			// The middle stage has time 0 and takes its collision state from the data. The outer
			// stages are always Normal.
			seq[1] = makeSeq(d.anim, 0, d.effect, d.origin, d.delay, (CollisionState)d.col_state);
			seq[2] = makeSeq(d.anim1, d.time1, d.effect1, d.origin1, d.delay1, CollisionState.Normal);
			speed = d.speed;
			move_time = d.move_time;
			move_type = d.move_type;
			if (d.hit_time != null)
			{
				time.AddRange(d.hit_time);
			}
			// Only one force value is stored. hit_time stays empty when the data has none.
			force.Add(d.force);
			if (d.col_scale != null && d.col_scale.Length >= 3)
			{
				scale = new Vector3(d.col_scale[0], d.col_scale[1], d.col_scale[2]);
			}
			// camera is kept only with at least three values; otherwise it is null.
			camera = (d.camera != null && d.camera.Length >= 3) ? d.camera : null;
		}

		static Seq makeSeq(string anim, float time, int effect, string origin, float delay, CollisionState cs)
		{
			// An empty animation yields null, so callers must skip that stage before passing it to
			// playSequence.
			if (string.IsNullOrEmpty(anim))
			{
				return null;
			}
			Seq s = new Seq();
			s.anim = anim;
			s.time = time;
			s.effect = effect;
			s.origin = origin;
			s.delay = delay;
			s.col_state = cs;
			return s;
		}

		public void Start()
		{
		}

		public void End()
		{
		}
	}

	/// <summary>
	/// 通常攻撃コンボの1段（SSvPlayerAttack）
	/// </summary>
	public class AttackTbl
	{
		public string anim;
		public float power;
		public float just_power;
		public float[] hit_time;
		public float combo_span;

		public AttackTbl(SSvPlayerAttack a, float speed)
		{
			anim = a.anim;
			power = a.power;
			just_power = a.just_power;
			// Times are divided by attack speed, with zero or less read as 1. A hit at 0.6 s at
			// speed 1.5 becomes 0.4 s.
			float sp = speed > 0 ? speed : 1.0f;
			hit_time = new float[(a.hit_time == null) ? 0 : a.hit_time.Length];
			for (int i = 0; i < hit_time.Length; ++i)
			{
				hit_time[i] = a.hit_time[i] / sp;
			}
			combo_span = a.combo_span / sp;
		}
	}

	/// <summary>
	/// コンボ入力の受付
	/// </summary>
	public class ComboInfo
	{
		public bool active;
		public float limit;
		public bool next;

		public void start(float span)
		{
			active = true;
			next = false;
			// limit is an absolute realtime stamp. normalAttack queues the next stage only before
			// it.
			limit = ActionMain.Time_realtimeSinceStartup + span;
		}

		public void end()
		{
			active = false;
			next = false;
		}
	}

	public class PlayerAnimCommon
	{
		public string idle, guard, damage, down, dead, standup;
		public string walk_f, walk_b, walk_r, walk_l;
		public string run_f, run_b, run_r, run_l;
		public string magic, item, fitting, escape, stiff, kenrei, good;
		public string escape_l, escape_r, escape_b;
	}

	public class InitData
	{
		public int _user_id;
		public bool mine;
		public int ghost_id = -1;
		public string name;
		public int level;
		public int actor_score;
		public bool is_npc;
	}

	/// <summary>
	/// スキルの再使用待ち（攻撃を当てて溜める）
	/// </summary>
	public class WaitSkill
	{
		float max;
		float value;

		public WaitSkill(MagicParam mp)
		{
			max = mp.mp;
			// Starts full, so a skill is usable at once.
			value = max;
		}

		public bool Disabled { get { return value < max; } }

		/// <summary>使った（cut なら残りを time だけ縮める）</summary>
		public void start(float time, float rate, bool cut)
		{
			// With cut, time is added to the current value without changing max: 3 of 10 plus 4
			// gives 7. Otherwise max becomes time/rate and value restarts at 0, so time 20 at rate
			// 2 needs 10 to refill.
			if (cut)
			{
				value += time;
				if (value > max) value = max;
				return;
			}
			max = time / (rate > 0 ? rate : 1.0f);
			value = 0;
		}

		public float recover(bool full, float num)
		{
			value = full ? max : value + num;
			if (value > max) value = max;
			// Returns the fill fraction that setSkillValue expects. With max 0 it reports 1.
			return max > 0 ? value / max : 1.0f;
		}
	}

	public class TouchData
	{
		Vector3 start_pos;
		float start_time;

		public void start()
		{
			start_pos = Input.mousePosition;
			start_time = ActionMain.Time_realtimeSinceStartup;
		}

		public Vector3 moveVector()
		{
			Vector3 v = Input.mousePosition - start_pos;
			// Movement as a fraction of screen size, so the tap threshold does not depend on
			// resolution.
			return new Vector3(v.x / Screen.width, v.y / Screen.height, 0);
		}

		public float time { get { return ActionMain.Time_realtimeSinceStartup - start_time; } }
	}

	/// <summary>
	/// タップでのロックオン
	/// </summary>
	public class LockOn
	{
		ActionPlayer player;

		public LockOn(ActionPlayer p)
		{
			player = p;
		}

		/// <summary>短いタップなら画面上の敵をロックオン</summary>
		public void finish(TouchData td)
		{
			// A tap lasts under 0.3 s and moves under 0.02 in normalized units. For example, 10 px
			// on a 1000-px-wide screen is 0.01.
			if (td.time < 0.3f && td.moveVector().magnitude < 0.02f)
			{
				player.touchScreen(Input.mousePosition);
			}
		}
	}

	/// <summary>
	/// 当たり判定型の魔法エフェクト（type 5）
	/// </summary>
	public class MagicEffect
	{
		ActionPlayer player;

		public MagicEffect(ActionPlayer p)
		{
			player = p;
		}

		public void Play(int id, Transform parent, Vector3 pos, Quaternion rot, AttackData ad)
		{
			MagicParam mp = player.dtm.Magic(id);
			// The visual plays on every client, but only the owner sends damage.
			if (mp.effect > 0)
			{
				player.dtm.PlayEffect(mp.effect, parent, pos, rot, null, true);
			}
			if (!player.isMine())
			{
				return;
			}
			// Works on a copy, so changes to enemies during the damage calls cannot disturb the
			// loop.
			List<ActionEnemy> list = new List<ActionEnemy>(player.enemies);
			foreach (ActionEnemy e in list)
			{
				if (player.isValidEnemy(e) && player.checkSector(e.transform.position, mp.range, mp.angle))
				{
					// The shared AttackData gets each enemy's direction just before its send.
					ad.vec = (e.transform.position - pos).normalized;
					e.gameObject.SendMessage("get_damaged", ad);
				}
			}
		}
	}

	/// <summary>
	/// 攻撃エフェクト（ヒット、軌跡、最大コンボ）
	/// </summary>
	public class AttackEffect
	{
		Transform model;
		DamageParameter dp;
		bool locus;

		public AttackEffect(Transform m, DamageParameter d)
		{
			model = m;
			dp = d;
		}

		public void PlayHit(Vector3 p)
		{
			// The effect id is 130 plus the weapon attribute, so attribute 2 plays 132.
			DataManager.get().PlayEffect(130 + dp.atk_attr_type, p, Quaternion.identity, null);
		}

		public void PlayLocus(bool flg)
		{
			locus = flg;
		}

		public void PlayMaxCombo(Transform t, int n)
		{
			Transform p = (t != null) ? t : model;
			// Plays effect 140 + n on t, or on the model when t is null.
			DataManager.get().PlayEffect(140 + n, p);
		}
	}

	public class VirtualKey2
	{
	}

	public class DevParam
	{
		public int sp_max = 100;
		public float ghost_hp = 1.0f;
		public float force_damage = 10.0f;
		public float ghost_random = 1.0f;
		public float ghost_interval = 0.5f;
		public int sp_attack = 2;
		public int sp_skill = 1;
		public float c2 = 1.0f;
		public StatusUpLimit status_up_limit = new StatusUpLimit();

		/// <summary>開発用パラメータ（調整値）。reload は読み直しの入口</summary>
		public DevParam(System.Action reload)
		{
		}

		/// <summary>強化状態の上限（倍率）</summary>
		public class StatusUpLimit
		{
			public float patk = 2;
			public float matk = 2;
			public float pdef = 2;
			public float mdef = 2;
			public float skill = 2;
			public float critical = 2;
			public float atksp = 2;
			public float stiff_rate = 1;
		}
	}

	//------------------------------------------------------------
	// 更新
	//------------------------------------------------------------

	void Start()
	{
		game = ActionMain.getInstance();
		act2d = Action2D.get();
		acam = ActionCamera.getInstance();
		if (acam != null)
		{
			// cam stays unset when there is no ActionCamera.
			cam = acam.getCamera();
		}
		td = new TouchData();
		lockon = new LockOn(this);
		combo_info = new ComboInfo();
		// A capsule is added when none exists, so the bullet test and setIgnoreColli always have
		// one.
		bcol = GetComponent<CapsuleCollider>();
		if (bcol == null)
		{
			bcol = gameObject.AddComponent<CapsuleCollider>();
		}
	}

	void Update()
	{
		// 当たり判定の代わり：体に届いた敵の弾
		foreach (ActionEnemyBullet b in FindObjectsOfType<ActionEnemyBullet>())
		{
			// Sphere test around the capsule mid-point, skipped while the collider is disabled,
			// for example by setIgnoreColli or death. Every enemy bullet in the scene is checked
			// each frame.
			if (bcol != null && bcol.enabled && Vector3.Distance(b.transform.position, transform.position + Vector3.up * bcol.height * 0.5f) <= bcol.height * 0.5f)
			{
				b.collisionHit(bcol);
			}
		}
		if (no_damage > 0)
		{
			// Counts down in scaled time. getDamaged ignores hits while it is positive.
			no_damage -= Time.deltaTime;
		}
		if (update_func != null)
		{
			update_func();
		}
		// Status and sound tick only after update_start has set started.
		if (pstatus != null && started)
		{
			pstatus.update();
		}
		if (se != null && started && isMyPlayer())
		{
			se.update();
		}
	}

	void set_update(UpdateFunc f)
	{
		update_func = f;
	}

	void reset_update_player()
	{
		// CPU players get update_cpu_ready whether or not this client owns them. The local player
		// gets update_ready, and everyone else update_network_ready.
		if (is_cpu)
		{
			set_update(update_cpu_ready);
		}
		else if (isLocalPlayer())
		{
			set_update(update_ready);
		}
		else
		{
			set_update(update_network_ready);
		}
	}

	/// <summary>読み込みが終わって戦闘が始まるまで待つ</summary>
	void update_start()
	{
		// game is fetched again until ActionMain exists, one try per frame.
		if (game == null)
		{
			game = ActionMain.getInstance();
			return;
		}
		if (loading || !game.isStarted())
		{
			return;
		}
		// The enemy list spans all stages (-1).
		enemies = game.getEnemies(-1);
		se = new PlayerSE(this, dparam.weapon_type, dparam.weapon_type, game);
		started = true;
		valid = true;
		model.SetActive(true);
		if (act2d != null && isMyPlayer())
		{
			act2d.setPlayer(this);
			setVirtualKey();
		}
		// HP starts full and SP empty.
		setHP(hp_max, true);
		setSP(0, true);
		anim_stop();
		reset_update_player();
	}

	void update_nop()
	{
	}

	void delay_nop()
	{
		set_update(update_nop);
	}

	/// <summary>操作中：移動先へ歩く</summary>
	void update_ready()
	{
		moveToTarget(move_speed);
	}

	void update_network_ready()
	{
		moveToTarget(move_speed);
	}

	void update_magic()
	{
		// magic_time is an absolute realtime stamp. Once it passes, the player returns to its
		// normal loop.
		if (ActionMain.Time_realtimeSinceStartup > magic_time)
		{
			attacking = Attacking.None;
			anim_stop();
			reset_update_player();
		}
	}

	void update_skill_attack()
	{
		// addVec is a per-second velocity scaled by the game's delta time.
		transform.position += addVec * game.getDeltaTime();
	}

	/// <summary>CPU：近い敵へ寄って攻撃する</summary>
	void update_cpu_ready()
	{
		// The CPU does nothing while dead or mid-attack. It targets the nearest living enemy on
		// its stage, or follows owner when none is left.
		if (hp <= 0 || attacking != Attacking.None)
		{
			return;
		}
		ActionEnemy target = null;
		float near = float.MaxValue;
		foreach (ActionEnemy e in game.getEnemies(stage))
		{
			float d = Vector3.Distance(transform.position, e.transform.position);
			if (e.isAlive() && d < near)
			{
				near = d;
				target = e;
			}
		}
		if (target == null)
		{
			if (owner != null)
			{
				setMoveTarget(owner.transform.position);
				moveToTarget(move_speed);
			}
			return;
		}
		if (near < attack_distance)
		{
			setMoveTarget(transform.position);
			Vector3 v = target.transform.position - transform.position;
			// Atan2(x, z) gives yaw with 0 along +z, so a target directly to the right gives 90
			// degrees.
			r_y = Mathf.Atan2(v.x, v.z) * Mathf.Rad2Deg;
			transform.rotation = Quaternion.Euler(0, r_y, 0);
			normalAttack();
		}
		else
		{
			setMoveTarget(target.transform.position);
			moveToTarget(move_speed);
		}
	}

	void moveToTarget(float speed)
	{
		Vector3 v = move_target - transform.position;
		v.y = 0;
		float step = speed * Time.deltaTime;
		// Stops rather than overshooting within one step, and a speed of 0 also stops. move_vec
		// keeps the last frame's displacement and is zero when idle.
		if (v.magnitude <= step || step <= 0)
		{
			move_vec = Vector3.zero;
			return;
		}
		move_vec = v.normalized * step;
		transform.position += move_vec;
	}

	public void setMoveTarget(Vector3 p)
	{
		move_target = p;
	}

	void setMoveAnimation()
	{
		// Targets within 0.1 count as reached, and no move animation is sent.
		bool move = (move_target - transform.position).magnitude > 0.1f;
		if (move)
		{
			anim_move(0, true);
			rpc.RPC("anim_move", PhotonTargets.Others, 0, true);
		}
	}

	void setIgnoreColli(bool flg)
	{
		mIgnoreColli = flg;
		if (bcol != null)
		{
			// The collider is enabled only when not ignoring and still alive, so a dead player
			// stays unhittable after ignore is lifted.
			bcol.enabled = !flg && hp > 0;
		}
	}

	//------------------------------------------------------------
	// 通常攻撃
	//------------------------------------------------------------

	/// <summary>攻撃ボタン：コンボの次の段を出す（受付時間外なら最初から）</summary>
	public void normalAttack()
	{
		// Ignored before start, when dead, while damaged, or while virtual keys are disabled.
		if (!started || hp <= 0 || damaged || vk_disabled)
		{
			return;
		}
		if (attacking == Attacking.Normal)
		{
			// During a swing, a press only queues the next stage, and only before
			// combo_info.limit.
			if (combo_info.active && ActionMain.Time_realtimeSinceStartup < combo_info.limit)
			{
				combo_info.next = true;
			}
			return;
		}
		// Skills and other attack states block a new combo.
		if (attacking != Attacking.None)
		{
			return;
		}
		StartCoroutine(comboAttack(0));
	}

	IEnumerator comboAttack(int n)
	{
		attacking = Attacking.Normal;
		// attack_id tags this stage. A newer comboAttack bumps it, and this coroutine then exits
		// at its next wait.
		++attack_id;
		int my_id = attack_id;
		++attack_unique_id;
		combo_count = n;
		AttackTbl t = attack_tbl[n];
		// Wands cast a magic as the swing. useMagic may change attacking, so it is set back to
		// Normal.
		if (wand_attack > 0)
		{
			useMagic(wand_attack, -1, n);
			attacking = Attacking.Normal;
		}
		float ry = transform.rotation.eulerAngles.y;
		anim_swing(t.anim, true, attack_speed, ry);
		rpc.RPC("anim_swing", PhotonTargets.Others, t.anim, true, attack_speed, ry);
		// The final stage plays the max-attack sound.
		se.Play(n == combo_max ? PlayerSE.ID.AttackMax : PlayerSE.ID.Attack);
		GameObject target = (acam != null) ? acam.lockonEnemy : null;
		attack_start(transform.position, target, attack_distance, 0.0f);
		// Power is PPA × stage power, truncated: atk 250 with a 1.2 buff gives PPA 3.0, and stage
		// power 100 gives 300.
		adata.set(this, (int)(dparam.PPA * t.power), dparam.atk_attr_type, true, devparam.force_damage, null, dparam.AddOnEnemyStatus, 0, n, ate, dparam.cr, dparam.cb);
		combo_info.start(t.combo_span);
		float elapsed = 0;
		for (int i = 0; i < t.hit_time.Length; ++i)
		{
			// hit_time values count from swing start, so each wait is the gap since the previous
			// hit. Hits at 0.2 and 0.5 wait 0.2, then 0.3.
			yield return new WaitForSeconds(t.hit_time[i] - elapsed);
			elapsed = t.hit_time[i];
			if (attacking != Attacking.Normal || my_id != attack_id)
			{
				yield break;
			}
			// Melee hits come only from weapons whose wand_attack is below 0.
			if (wand_attack < 0)
			{
				hitEnemiesInFront();
			}
		}
		// Waits out the rest of combo_span, the input window, before deciding.
		if (t.combo_span > elapsed)
		{
			yield return new WaitForSeconds(t.combo_span - elapsed);
		}
		if (attacking != Attacking.Normal || my_id != attack_id)
		{
			yield break;
		}
		// A queued press chains a coroutine for n+1, and this one exits without attack_end, so
		// attacking stays Normal across stages.
		if (combo_info.next && n < combo_max)
		{
			StartCoroutine(comboAttack(n + 1));
			yield break;
		}
		if (n == combo_max)
		{
			max_combo = true;
			if (weapon_type == 2)
			{
				hammer_effect();
			}
		}
		attack_end();
	}

	/// <summary>当たり判定の代わり：攻撃距離内・前方の敵に当てる</summary>
	void hitEnemiesInFront()
	{
		List<ActionEnemy> list = new List<ActionEnemy>(enemies);
		foreach (ActionEnemy e in list)
		{
			// A 120° sector in front, within attack_distance.
			if (isValidEnemy(e) && checkSector(e.transform.position, attack_distance, 120.0f))
			{
				hit_attack(e.GetComponent<Collider>());
			}
		}
	}

	void playSequence(AttackSkillTbl.Seq seq, int atkid, int idx)
	{
		// The collision state changes before the animation starts.
		collision_state = seq.col_state;
		float ry = transform.rotation.eulerAngles.y;
		anim_swing(seq.anim, false, 1.0f, ry);
		rpc.RPC("anim_swing", PhotonTargets.Others, seq.anim, false, 1.0f, ry);
		if (seq.effect > 0)
		{
			StartCoroutine(delayEffect(seq, atkid));
		}
	}

	IEnumerator delayEffect(AttackSkillTbl.Seq seq, int atkid)
	{
		if (seq.delay > 0)
		{
			yield return new WaitForSeconds(seq.delay);
		}
		// Skips the effect if the attack ended during the delay or the model is gone. An origin
		// that is not found falls back to the model root.
		if (attacking == Attacking.None || model == null)
		{
			yield break;
		}
		Transform o = string.IsNullOrEmpty(seq.origin) ? null : global::Utility.FindChild(model.transform, seq.origin);
		dtm.PlayEffect(seq.effect, o != null ? o : model.transform);
	}

	//------------------------------------------------------------
	// CPU / ゴースト
	//------------------------------------------------------------

	void checkGhostSkill()
	{
		if (!started || hp <= 0 || attacking != Attacking.None || cpu_skill == null)
		{
			return;
		}
		// A negative result means no skill is chosen.
		int btn = cpu_skill.Select();
		if (btn >= 0)
		{
			useMagic(dparam.skill[btn], btn);
		}
	}

	public bool cpuSkillReady(int btn)
	{
		// Buttons 0 and 1 are ready when their WaitSkill is full. Any other button (the soul)
		// needs full SP.
		if (btn < 2)
		{
			return waitSkill[btn] != null && !waitSkill[btn].Disabled;
		}
		return sp >= sp_max;
	}

	void lateContinue()
	{
		// continueCpu runs five seconds later through Invoke, so the string must match the method
		// name.
		Invoke("continueCpu", 5.0f);
	}

	void continueCpu()
	{
		anim_continue(stage, true);
		rpc.RPC("anim_continue", PhotonTargets.Others, stage, true);
	}

	void setSoulOrb()
	{
		if (model != null)
		{
			mSoulOrb = model.GetComponentInChildren<SoulOrbBase>();
		}
	}

	//------------------------------------------------------------
	// 状態
	//------------------------------------------------------------

	public bool isMine()
	{
		return photonView.isMine;
	}

	/// <summary>この端末で動かすプレイヤー（自分か、ホストが動かす CPU）</summary>
	public bool isLocalPlayer()
	{
		return is_myplayer || (is_cpu && isMine());
	}

	public bool isOtherPlayer()
	{
		return !isLocalPlayer();
	}

	public bool isGhost()
	{
		return is_ghost;
	}

	public bool isValid(int stg)
	{
		// Valid means started, alive, and on the given stage.
		return valid && hp > 0 && stage == stg;
	}

	public bool isDead()
	{
		// Dead only after start, so a player not yet started with 0 HP is not dead here.
		return started && hp <= 0;
	}

	public float getHpRate()
	{
		// Returns 0 when hp_max is 0 instead of dividing by it.
		return hp_max > 0 ? (float)hp / hp_max : 0.0f;
	}

	public int getHp()
	{
		return hp;
	}

	/// <summary>攻撃力（敵の狙い先を選ぶのに使う）</summary>
	public float getPower()
	{
		// Returns 0 before dparam is built.
		return dparam == null ? 0 : dparam.PPA + dparam.PMA;
	}

	void dead()
	{
		attacking = Attacking.None;
		// Switching to update_nop stops every movement and attack loop.
		set_update(update_nop);
		animPlay(animc.dead, true);
		if (isMyPlayer() && act2d != null)
		{
			act2d.setHP(0, hp_max, user_id, true, true);
		}
	}

	void endStatusTrouble(StatusTrouble st)
	{
		if (act2d != null && isMyPlayer())
		{
			act2d.setPlayerStatusText(-1, user_id, 0);
		}
	}

	/// <summary>敵の攻撃を受ける</summary>
	public void getDamaged(ActionEnemy.AttackData ad)
	{
		// Hits are ignored before start, when dead, during no_damage, or on clients that don't run
		// this player. A no_damage buff also blocks them.
		if (!started || hp <= 0 || no_damage > 0 || !isLocalPlayer())
		{
			return;
		}
		if (pstatus.Up.no_damage)
		{
			return;
		}
		int val = ad.calcDamage(dparam, pstatus);
		// react is 2 when a hit is at least a fifth of max HP (40 of 200 qualifies) and 1
		// otherwise. SuperArmor forces 0.
		int react = (val * 5 >= hp_max) ? 2 : 1;
		if (pstatus.Up.isActive(StatusUp.SuperArmor))
		{
			react = 0;
		}
		// A status needs a non-None type, no cancel buff, and Random.value under status_rate.
		if (ad.status != StatusTrouble.None && !pstatus.Up.TCancel && UnityEngine.Random.value < ad.status_rate)
		{
			pstatus.set(ad.status, ad.status_time, ad.status_data);
		}
		setHP(hp - val, false);
		// Other clients receive this.hp as it stands after setHP.
		rpc.RPC("setHPRPC", PhotonTargets.Others, hp);
		dispDamage(val, 0, false, Action2DDamage.Type.Player);
		se.Play(PlayerSE.ID.Damaged);
		if (isMyPlayer() && acam != null)
		{
			acam.Damaged(0.2f, 0, 0.2f, 0);
		}
		// A hit cancels any attack in progress.
		if (attacking != Attacking.None)
		{
			attack_cancel = true;
			attack_end(true);
		}
		StartCoroutine(anim_damaged(ad.vec, react));
	}

	[PunRPC]
	void setHPRPC(int val)
	{
		setHP(val, false);
	}

	void dispDamage(int val, int down, bool sp, Action2DDamage.Type type)
	{
		if (act2d != null && model != null)
		{
			act2d.showDamage(val, type, sp, transform.position, down);
		}
	}

	void useItem(int id, int btn)
	{
		// Item buttons start at btn 3, so btn 3 is index 0, and out-of-range indexes are ignored.
		// num never drops below 0.
		int i = btn - 3;
		if (i < 0 || i >= dparam.item.Length)
		{
			return;
		}
		DamageParameter.Item it = dparam.item[i];
		if (it.num > 0)
		{
			--it.num;
		}
		if (isMyPlayer() && act2d != null)
		{
			act2d.setItem(i, it.id, it.num, it.name);
		}
	}

	void setStatusAllPlayer(StatusUp x, float data, int power, float status_time, float range, float angle)
	{
		List<ActionPlayer> players = game.getPlayers(stage);
		int n = players.Count;
		for (int i = 0; i < n; ++i)
		{
			ActionPlayer p = players[i];
			if (p == null)
			{
				continue;
			}
			// A range below 0 means every player on the stage; otherwise this player plus those in
			// the sector. support_count rises once per other player, only when this is the own
			// player.
			if (range < 0 || p == this || checkSector(p.transform.position, range, angle))
			{
				p.setStatusUp(x, data, power, status_time, PlayerName);
				if (p != this && isMyPlayer())
				{
					++support_count;
				}
			}
		}
	}

	/// <summary>強化状態をかける（power 秒、data 倍）</summary>
	public void setStatusUp(StatusUp x, float data, int power, float status_time, string name)
	{
		if (x == StatusUp.None)
		{
			return;
		}
		pstatus.set(x, power, data, status_time);
		if (act2d != null)
		{
			// data 1.2 shows as 120%.
			act2d.setPlayerStatusText((int)x, user_id, (int)(data * 100));
		}
	}

	[PunRPC]
	void soulEffectRPC()
	{
		if (model == null || dparam == null)
		{
			return;
		}
		// Other players' copies use the id offset by 100. A result of 0 or less plays no effect.
		int id = isMyPlayer() ? dparam.soulEffect : dparam.soulEffect + 100;
		if (id > 0)
		{
			dtm.PlayEffect(id, model.transform);
		}
		se.Play(PlayerSE.ID.Soul);
	}

	[PunRPC]
	void setMeetingRoomValueRPC(int view_id, int attack, int support, int heal)
	{
		// Every receiver gets the RPC but applies it only to the player whose ViewID matches.
		if (view_id != ViewID)
		{
			return;
		}
		attack_amount = attack;
		support_count = support;
		heal_amount = heal;
	}

	/// <summary>ミーティングルームに出す戦績</summary>
	public ActionSettings.Result.PlayerInfo getResultInfo()
	{
		// Takes a snapshot of the current tallies for the meeting room.
		ActionSettings.Result.PlayerInfo info = new ActionSettings.Result.PlayerInfo();
		info.user_id = user_id;
		info.name = player_name;
		info.attack = attack_amount;
		info.support = support_count;
		info.heal = heal_amount;
		return info;
	}
}
