/*
 * Runs one enemy. Update does nothing until init has set game; init also copies the SSvEnemy data,
 * sizes a capsule collider, and creates status, AI and the optional HP gauge. While the game is
 * started and unpaused, each frame detects player bullets by distance, ticks status, picks a
 * target, steps toward the AI's point, and attacks once in range and off cooldown. An outgoing
 * attack either rides a bullet or is applied straight to the player. An incoming hit passes a
 * shared duplicate-hit filter, lowers HP, updates the HUD and credits the attacker. A kill
 * destroys the object one second later.
 */
using System.Collections.Generic;
using UnityEngine;
using ARPG.Action;
using ARPG.Action.Define;
using ARPG.Action.Enemy;

/// <summary>
/// 敵
/// </summary>
public class ActionEnemy : MonoBehaviour
{
	/// <summary>狙うプレイヤーの選び方</summary>
	public enum TargetPlayerType
	{
		/// <summary>
		/// selectTarget treats Far and the four power and HP members specially. Every other member,
		/// Near included, falls through to picking the nearest living player.
		/// </summary>
		Far,
		Near,
		HighPow,
		LowPow,
		HighHP,
		LowHP,
		Confuse,
		Random,
		BulletNormal,
	}

	/// <summary>
	/// 敵の攻撃データ（プレイヤーに渡すダメージ情報）
	/// </summary>
	public class AttackData
	{
		public EnemyAttackParam m_data;
		public ActionEnemy enemy;
		public int power;
		public int mpower;
		public int attr;
		public StatusTrouble status;
		/// <summary>
		/// A 0–1 chance: attack sets it from stat_rate × 0.01, so 25 becomes 0.25.
		/// ActionPlayer.getDamaged compares it with Random.value.
		/// </summary>
		public float status_rate;
		public float status_time;
		public float status_data;
		public Vector3 vec;

		/// <summary>防御力で減らしたダメージ（物理 power と魔法 mpower の和、最低 1）</summary>
		public int calcDamage(ActionPlayer.DamageParameter dp, PlayerStatus ps)
		{
			// Base defence times the player's buff and debuff multipliers.
			float pdef = dp.PDef * ps.Up.PDef * ps.Down.PDef;
			float mdef = dp.MDef * ps.Up.MDef * ps.Down.MDef;
			// Both halves are summed before truncation. For example, power 100 against pdef 100
			// with mpower 0 gives 100·100/200 = 50. Any result below 1, zero power included,
			// becomes 1.
			float val = power * 100.0f / (100.0f + pdef) + mpower * 100.0f / (100.0f + mdef);
			int v = (int)val;
			return v < 1 ? 1 : v;
		}
	}

	/// <summary>拡張パラメータ（高度、魔法感知など）</summary>
	public EnemyParamList m_paramList = new EnemyParamList();

	/// <summary>
	/// Static counter shared by all enemies and touched only in init, which pre-increments it, so
	/// ids start at 1 and never repeat.
	/// </summary>
	static int unique_count = 0;
	/// <summary>
	/// One filter shared by all enemies. It is keyed by player id, that player's attack id, enemy
	/// id and collider, so one attack lands on a given collider only once.
	/// </summary>
	static AttackColliManager colli = new AttackColliManager();

	ActionMain game;
	SSvEnemy param;
	List<SSvEnemyAttack> attacks = new List<SSvEnemyAttack>();
	/// <summary>
	/// Player bullets found inside the body on the previous frame, used to report each bullet only
	/// on entry.
	/// </summary>
	List<ActionPlayerBullet> bullets = new List<ActionPlayerBullet>();
	AI ai;
	EnemyStatus estatus;
	Action2DEnemyGauge gauge;
	TargetPlayerType target_type = TargetPlayerType.Near;
	ActionPlayer target;
	int unique_id;
	int hp;
	int hp_max;
	int stage;
	bool alive = true;
	bool attacked;
	float next_attack;
	int attack_index;

	public int UniqueId { get { return unique_id; } }
	public int Hp { get { return hp; } }
	public int HpMax { get { return hp_max; } }
	public int Stage { get { return stage; } }
	public SSvEnemy Param { get { return param; } }

	/// <summary>敵データ（SSvEnemy）と攻撃表で作る</summary>
	public void init(SSvEnemy p, List<SSvEnemyAttack> atk, int stg, Action2DEnemyGauge g)
	{
		game = ActionMain.getInstance();
		param = p;
		attacks = atk;
		stage = stg;
		gauge = g;
		unique_id = ++unique_count;
		hp = hp_max = p.hp;
		tag = "Enemy";
		gameObject.layer = 9;
		CapsuleCollider c = gameObject.AddComponent<CapsuleCollider>();
		// Without collider_size, the capsule keeps Unity's default size. Otherwise radius is half
		// the x size and height is the y size, both scaled: size (2,3) at scale 1.5 gives radius
		// 1.5 and height 4.5.
		if (p.collider_size != null)
		{
			c.radius = p.collider_size.x * 0.5f * p.scale;
			c.height = p.collider_size.y * p.scale;
		}
		estatus = new EnemyStatus(transform, endStatusTrouble, new int[] { 0, 0, 0 });
		ai = new AI((AI.Type)p.ai, unique_id, this);
		if (gauge != null)
		{
			gauge.setMaxHP(hp_max);
			gauge.setAttribute(p.attr);
		}
		// The first attack is allowed one second after init.
		next_attack = ActionMain.Time_realtimeSinceStartup + 1.0f;
	}

	public bool isAlive()
	{
		return alive;
	}

	public float getColliderHeight()
	{
		CapsuleCollider c = GetComponent<CapsuleCollider>();
		return c != null ? c.height : 1.0f;
	}

	public bool isBoss()
	{
		return param != null && param.boss > 0;
	}

	void Update()
	{
		// Nothing runs after death, before init, or while the game is not started or is paused.
		if (!alive || game == null || !game.isStarted() || game.isPaused())
		{
			return;
		}
		// 当たり判定の代わり：体に入ったプレイヤーの弾（入ったときに一度）
		List<ActionPlayerBullet> inside = new List<ActionPlayerBullet>();
		foreach (ActionPlayerBullet b in FindObjectsOfType<ActionPlayerBullet>())
		{
			// A sphere test, not the capsule shape: a bullet counts when it is within half the
			// collider height of the body's mid-point. With height 2, that means within 1 unit of
			// a point 1 unit above the pivot.
			if (Vector3.Distance(b.transform.position, transform.position + Vector3.up * getColliderHeight() * 0.5f) <= getColliderHeight() * 0.5f)
			{
				inside.Add(b);
				if (!bullets.Contains(b))
				{
					// Only bullets that were not inside last frame get the message. The set is
					// rebuilt each frame, so leaving and re-entering reports again.
					b.SendMessage("OnTriggerEnter", GetComponent<Collider>());
				}
			}
		}
		bullets = inside;
		estatus.update();
		// Stiff freezes targeting, movement and attacks, but status timers still tick above.
		if (estatus.Down.Stiff)
		{
			return;
		}
		target = selectTarget();
		ai.setPlayer(target != null ? target.transform : null);
		Vector3 pos = transform.position;
		Vector3 tpos = ai.update(pos);
		Vector3 v = tpos - pos;
		v.y = 0;
		// With no target the distance is MaxValue, which exceeds param.distance, so the enemy
		// keeps following the AI point.
		float d = (target != null) ? Vector3.Distance(pos, target.transform.position) : float.MaxValue;
		// Moves only while outside attack distance. The step is capped at the remaining gap, so it
		// never overshoots, and y is zeroed so LookRotation stays level.
		if (d > param.distance && v.magnitude > 0.01f)
		{
			float step = param.move * game.getDeltaTime();
			transform.position = pos + v.normalized * Mathf.Min(step, v.magnitude);
			transform.rotation = Quaternion.LookRotation(v);
		}
		// An attack needs a target within param.distance, an expired cooldown, and a non-empty
		// attack table.
		if (target != null && d <= param.distance && ActionMain.Time_realtimeSinceStartup > next_attack && attacks.Count > 0)
		{
			attack(target);
		}
	}

	/// <summary>狙い先：target_type の選び方でプレイヤーを選ぶ</summary>
	ActionPlayer selectTarget()
	{
		// These four types delegate to ActionMain's selectors for this stage.
		switch (target_type)
		{
		case TargetPlayerType.HighPow: return game.getPlayer_HighPow(stage);
		case TargetPlayerType.LowPow: return game.getPlayer_LowPow(stage);
		case TargetPlayerType.HighHP: return game.getPlayer_HighHP(stage);
		case TargetPlayerType.LowHP: return game.getPlayer_LowHP(stage);
		}
		ActionPlayer r = null;
		// Far starts at -1 and keeps larger distances; the other types start at MaxValue and keep
		// smaller ones. Null or dead players are skipped, and null is returned if none remain.
		float best = (target_type == TargetPlayerType.Far) ? -1 : float.MaxValue;
		foreach (ActionPlayer p in game.getPlayers(stage))
		{
			if (p == null || p.isDead())
			{
				continue;
			}
			float d = Vector3.Distance(transform.position, p.transform.position);
			if ((target_type == TargetPlayerType.Far) ? d > best : d < best)
			{
				best = d;
				r = p;
			}
		}
		return r;
	}

	public void setTargetType(TargetPlayerType t)
	{
		target_type = t;
	}

	/// <summary>攻撃表を順に使ってプレイヤーを攻撃する</summary>
	void attack(ActionPlayer p)
	{
		// Attacks cycle in table order, so three entries run 0, 1, 2, 0. An interval of zero or
		// less falls back to two seconds.
		SSvEnemyAttack a = attacks[attack_index];
		attack_index = (attack_index + 1) % attacks.Count;
		next_attack = ActionMain.Time_realtimeSinceStartup + (a.interval > 0 ? a.interval : 2.0f);
		AttackData ad = new AttackData();
		ad.enemy = this;
		ad.m_data = new EnemyAttackParam(a);
		// Debuff multipliers scale physical and magic power before truncation.
		ad.power = (int)(a.power * estatus.Down.PAtk);
		ad.mpower = (int)(a.mpower * estatus.Down.MAtk);
		ad.attr = a.attribute;
		ad.status = (StatusTrouble)a.status;
		ad.status_rate = a.stat_rate * 0.01f;
		ad.status_time = param.stiff_time;
		// The normalized direction to the player, later handed to the player's damage reaction.
		ad.vec = (p.transform.position - transform.position).normalized;
		// A BULLET effect turns the attack into a projectile and skips the direct hit. Its damage
		// data travels with the bullet.
		EnemyAttackParam.EffectData b = ad.m_data.effect(EnemyAttackParam.EffectType.BULLET);
		if (b != null)
		{
			// 弾を撃つ（ダメージは当たった弾が渡す）
			GameObject prefab = DataManager.get().getEffectPrefab(b.effect.id);
			GameObject o = (GameObject)Instantiate(prefab, transform.position + Vector3.up * getColliderHeight() * 0.5f, transform.rotation);
			ActionEnemyBullet eb = o.GetComponent<ActionEnemyBullet>();
			eb.fire(p.gameObject, ad, b.effect.time, game.isHost(), b.effect, prefab, stage, false);
			eb.setMakedPrefab(prefab);
			return;
		}
		// A direct hit is applied on the host or on the device that owns the target. getDamaged
		// itself also ignores players not run locally.
		if (game.isHost() || p.isMyPlayer())
		{
			p.getDamaged(ad);
		}
	}

	/// <summary>プレイヤーの攻撃を受ける</summary>
	public void get_damaged(ActionPlayer.AttackData ad)
	{
		if (!alive)
		{
			return;
		}
		ActionPlayer ap = ad.player;
		// A repeat hit from the same attack on this collider is dropped. The key is recorded
		// before damage is worked out.
		if (colli.check(ap.UniqueId, ap.AttackUniqueId, unique_id, ad.collider))
		{
			return;
		}
		colli.add(ap.UniqueId, ap.AttackUniqueId, unique_id, ad.collider);

		Action2DDamage.Type type;
		int val = calcDamage(ad, out type);
		// cr is a 0–1 chance. A critical multiplies by 1 + cb + addon_critical, so 80 with cb 0.5
		// becomes 120.
		bool cri = ad.cr > 0 && UnityEngine.Random.value < ad.cr;
		if (cri)
		{
			val = (int)(val * (1.0f + ad.cb + ad.addon_critical));
		}
		// taken is capped at the HP left. For example, 120 damage against 50 HP records 50 as boss
		// damage, while the full 120 still goes to the HUD and the other tallies.
		int taken = Mathf.Min(val, hp);
		hp -= val;
		bool kill = hp <= 0;
		if (kill)
		{
			hp = 0;
		}
		if (ad.status != null)
		{
			foreach (EnemyStatus.Parameter p in ad.status)
			{
				// Every status in the hit is applied, always with 1 as the second argument.
				estatus.set(p, 1, p.time);
			}
		}
		if (gauge != null)
		{
			gauge.setHP(hp);
		}
		Action2D a2d = Action2D.get();
		if (a2d != null)
		{
			a2d.showDamage(val, type, cri, transform.position, 0);
		}
		ap.PlayHitEffect(transform.position);
		ap.playHitSe();
		ap.addMeetingRoomValueAttackAmount(val);
		if (isBoss())
		{
			ap.addBossDamage(param.id, taken);
		}
		// Hate is passed only on the killing blow.
		ap.addDamage(val, ad, kill, kill ? param.hate : 0);
		if (kill)
		{
			dead();
		}
	}

	/// <summary>
	/// ダメージ：威力 × 100 / (100 + 防御) × 属性倍率（弱点 attwc、耐性 attsc、他 attnc）
	/// 防御は物理なら def、魔法なら mdef に状態異常の倍率をかけたもの
	/// </summary>
	public int calcDamage(ActionPlayer.AttackData ad, out Action2DDamage.Type type)
	{
		// Physical hits use def, others use mdef, each times its debuff multiplier.
		float def = ad.Physical ? param.def * estatus.Down.PDef : param.mdef * estatus.Down.MDef;
		float rate = param.attnc;
		type = Action2DDamage.Type.Normal;
		// An attr of 0 never matches. Weakness wins when both weakness and resistance match, and a
		// multiplier of 0 or less from the data is read as 1.
		if (ad.attr != 0 && ad.attr == param.attw)
		{
			rate = param.attwc;
			type = Action2DDamage.Type.Weak;
		}
		else if (ad.attr != 0 && ad.attr == param.atts)
		{
			rate = param.attsc;
			type = Action2DDamage.Type.Strong;
		}
		if (rate <= 0)
		{
			rate = 1.0f;
		}
		// For example, power 200, def 100 and weak rate 1.5 give 200·100/200·1.5 = 150. Results
		// under 1 become 1.
		int val = (int)(ad.power * 100.0f / (100.0f + def) * rate);
		return val < 1 ? 1 : val;
	}

	void dead()
	{
		// Clearing alive stops Update and further damage at once. The object itself is destroyed
		// one second later.
		alive = false;
		estatus.reset();
		if (gauge != null)
		{
			gauge.death();
		}
		game.enemyDead(this);
		Destroy(gameObject, 1.0f);
	}

	public void attack_start()
	{
		attacked = true;
	}

	public void attack_end()
	{
		attacked = false;
	}

	/// <summary>スタン（val 秒）</summary>
	void stunShock(int val)
	{
		// Only affects a living enemy.
		if (alive)
		{
			estatus.set(StatusTrouble.Stiff, val, 0);
		}
	}

	void endStatusTrouble(StatusTrouble st)
	{
	}
}
