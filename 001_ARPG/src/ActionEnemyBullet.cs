/*
 * Moves one enemy projectile a fixed step every frame and damages a player it touches. A fire
 * overload or setParam fills the shared bulletParam block: velocity, lifetime, homing window and
 * attack data. Update then raycasts along each step, checks for the ground, steers toward a lazily
 * chosen player while homing is active, and applies gravity. It destroys the object once it has
 * hit something or its realtime deadline passes. On impact, explode may spawn a follow-up bullet.
 * The restartCheck coroutine can clone the bullet through remake, which copies bulletParam into
 * the new instance before that instance's Start runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using ARPG.Action;
using ARPG.Action.Define;

/// <summary>
/// 攻撃基本
/// </summary>
public class ActionEnemyBullet : MonoBehaviour {
	/// <summary>
	/// Holds all per-bullet settings so that remake can clone them in one step. copy uses
	/// MemberwiseClone, which is shallow: value fields are independent, but the list, the attack
	/// data, the prefab and the effect param stay shared references.
	/// </summary>
	public class bulletParam{
		/// <summary>
		/// Displacement per frame, not per second. Update adds it to the position once per frame.
		/// For example, direction forward with speed 0.2 moves the bullet 0.2 units each frame.
		/// </summary>
		public Vector3 m_vec = Vector3.zero;
		public float m_speed = 0.2f;
		/// <summary>
		/// Lerp factor that pulls the velocity toward the target each frame; at 0, Update skips
		/// homing entirely.
		/// </summary>
		public float m_horming = 0.015f;
		public Transform m_target = null;		// ターゲット
		public float m_target_height = 1.0f;	// 狙い高さ
		public float m_gravity = 0.0f;			// 落ちる
		/// <summary>
		/// Dot-product threshold for selectTargetBulletNormal: a player qualifies only when the dot
		/// of its normalized direction and the bullet's forward exceeds this value.
		/// </summary>
		public float m_hormingAngle = 0.94f;
		public bool m_isCollisionCheck = false;
		/// <summary>
		/// After setParam this holds an absolute realtime value, not a delay, and so does the end
		/// timer.
		/// </summary>
		public float m_hormingStartTimer = 0.0f;	// 追尾処理開始時間
		public float m_hormingEndTimer = 0.0f;
		public ActionEnemy.TargetPlayerType m_homingMode = ActionEnemy.TargetPlayerType.Far;	// 狙い先
		public List<StatusTrouble> m_hormingStatueTrouble;	// 状態異常のパーティのみ狙い
		public int m_stage = -1;
		public bool m_only_myplayer = false;
		public ActionEnemy.AttackData m_atkData = null;		///< ダメージ情報
		public bool m_isMine = false;	// 自分の作ったものか
		public ARPG.Action.EffectParam m_effectParam = new ARPG.Action.EffectParam();
		public GameObject m_Prefab = null;
		/// <summary>
		/// Relative lifetime length, kept so that remake can give its clone a fresh absolute
		/// deadline.
		/// </summary>
		public float m_timerBase = -1.0f;
		/// <summary>
		/// Captured in Start, so clones spawn with the bullet's initial orientation rather than the
		/// one homing has turned it to.
		/// </summary>
		public Quaternion m_rotationBase = Quaternion.identity;

		public bulletParam copy() { return (bulletParam)MemberwiseClone(); }
	};
	/// <summary>
	/// Every property below reads and writes this one instance, so replacing it in remake swaps all
	/// of a clone's settings at once.
	/// </summary>
	bulletParam mParam = new bulletParam();

	Transform m_target
	{
		set { mParam.m_target = value; }
		get { return mParam.m_target; }
	}

	float m_gravity
	{
		set { mParam.m_gravity = value; }
		get { return mParam.m_gravity; }
	}

	float m_speed
	{
		set { mParam.m_speed = value; }
		get { return mParam.m_speed; }
	}

	float m_horming
	{
		set { mParam.m_horming = value; }
		get { return mParam.m_horming; }
	}

	bool m_isCollisionCheck
	{
		set { mParam.m_isCollisionCheck = value; }
		get { return mParam.m_isCollisionCheck; }
	}

	float m_hormingStartTimer
	{
		set { mParam.m_hormingStartTimer = value; }
		get { return mParam.m_hormingStartTimer; }
	}

	float m_hormingEndTimer
	{
		set { mParam.m_hormingEndTimer = value; }
		get { return mParam.m_hormingEndTimer; }
	}

	ActionEnemy.TargetPlayerType m_homingMode
	{
		set { mParam.m_homingMode = value; }
		get { return mParam.m_homingMode; }
	}

	List<ARPG.Action.Define.StatusTrouble> m_hormingStatueTrouble
	{
		set { mParam.m_hormingStatueTrouble = value; }
		get { return mParam.m_hormingStatueTrouble; }
	}

	float m_hormingAngle
	{
		set { mParam.m_hormingAngle = value; }
		get { return mParam.m_hormingAngle; }
	}

	int m_stage
	{
		set { mParam.m_stage = value; }
		get { return mParam.m_stage; }
	}

	bool m_only_myplayer
	{
		set { mParam.m_only_myplayer = value; }
		get { return mParam.m_only_myplayer; }
	}

	ActionEnemy.AttackData m_atkData
	{
		set { mParam.m_atkData = value; }
		get { return mParam.m_atkData; }
	}

	/// <summary>
	/// エフェクトパラメータ
	/// </summary>
	public EffectParam m_effectParam
	{
		set { mParam.m_effectParam = value; }
		get { return mParam.m_effectParam; }
	}

	bool m_isMine
	{
		set { mParam.m_isMine = value; }
		get { return mParam.m_isMine; }
	}

	GameObject m_Prefab
	{
		set { mParam.m_Prefab = value; }
		get { return mParam.m_Prefab; }
	}

	float m_timerBase
	{
		set { mParam.m_timerBase = value; }
		get { return mParam.m_timerBase; }
	}
	Quaternion m_rotationBase
	{
		set { mParam.m_rotationBase = value; }
		get { return mParam.m_rotationBase; }
	}

	/// <summary>
	/// Absolute realtime deadline. At -1 it has already passed, so a bullet never given a time
	/// explodes and is destroyed on its first unpaused Update.
	/// </summary>
	float m_timer = -1.0f;
	/// <summary>
	/// Number of remakes this bullet has performed; the clone inherits it, so the restart limit
	/// counts across the whole chain.
	/// </summary>
	int m_restartCount = 0;
	/// <summary>
	/// Smallest distance to the target seen so far in legacy homing; starting high lets the first
	/// measurement replace it.
	/// </summary>
	float m_dist = 9999.0f;

	/// <summary>
	/// Set once the bullet hits something. It blocks further hit handling and makes Update destroy
	/// the object, unless m_isCollisionCheckEver clears it each frame.
	/// </summary>
	bool m_onhit;

	/// <summary>
	/// Seeds warp positions in remake and serves as the base for the IDs handed to spawned bullets.
	/// </summary>
	int m_bulletID = -1;

	/// <summary>
	/// 初期化
	/// </summary>
	void Awake()
	{
		m_onhit = false;
		// Turns every child collider into a trigger, so contacts arrive through OnTriggerEnter and
		// OnTriggerStay instead of pushing bodies.
		Collider[] cols = gameObject.GetComponentsInChildren<Collider>();
		foreach(Collider col in cols){
			col.isTrigger = true;
		}
	}

	/// <summary>
	/// 開始
	/// </summary>
	void Start () {
		// Update and every target query go through ActionMain, so without it the component removes
		// itself.
		if(ActionMain.getInstance() == null){
			Destroy(this);
		}

		m_dist = 9999.0f;

		m_rotationBase = transform.rotation;

		// タイマー起動
		if(m_effectParam.m_paramList != null){
			// Initialised before the coroutine starts, because restartCheck reads m_restart from
			// this list.
			m_effectParam.m_paramList.init();

			StartCoroutine(restartCheck());
		}
	}

	/// <summary>
	/// 終了処理
	/// </summary>
	void OnDestroy(){
	}
	
	/// <summary>
	/// 各種パラメータ設定
	/// </summary>
	public void setParam(ARPG.Action.EffectParam _param){
		m_effectParam = _param;
	
		// Later branches can overwrite the timer. For example, time 2 and m_destroyTime 5 at
		// realtime 100 give m_timer 105 while m_timerBase stays 2.
		if(_param.time > 0.0f){
			m_timer = _param.time + ActionMain.Time_realtimeSinceStartup;
			m_timerBase = _param.time;
		}

		if(m_effectParam.m_paramList != null){
			// パーティクルの最長からチェック
			if(m_effectParam.m_paramList.m_isUseParticleTimer){
				// getParticleTimer already returns an absolute time, so no offset is added here.
				m_timer = getParticleTimer(gameObject);
			}else if(m_effectParam.m_paramList.m_destroyTime > 0.0f){
				m_timer = m_effectParam.m_paramList.m_destroyTime + ActionMain.Time_realtimeSinceStartup;
			}
		}

		// 追尾パラメータ
		if(m_effectParam.m_paramList != null){
			m_homingMode = m_effectParam.m_paramList.m_horingMode;
			m_hormingStartTimer = m_effectParam.m_paramList.m_hormingStartTimer + ActionMain.Time_realtimeSinceStartup;
			m_hormingEndTimer = m_effectParam.m_paramList.m_hormingEndTimer + ActionMain.Time_realtimeSinceStartup;
			switch(m_homingMode){
				case ActionEnemy.TargetPlayerType.Far:
				case ActionEnemy.TargetPlayerType.Near:
				case ActionEnemy.TargetPlayerType.HighHP:
				case ActionEnemy.TargetPlayerType.LowHP:
				case ActionEnemy.TargetPlayerType.Random:
				case ActionEnemy.TargetPlayerType.BulletNormal:
					// These modes choose a target lazily in Update once the homing window opens.
					m_target = null;
					break;
				case ActionEnemy.TargetPlayerType.Confuse:
					m_target = null;
					m_hormingStatueTrouble = m_effectParam.m_paramList.m_hormingStatueTrouble;
					break;
				case ActionEnemy.TargetPlayerType.HighPow:
				case ActionEnemy.TargetPlayerType.LowPow:
					// These modes resolve at once; if no player is found, the homing end time is
					// zeroed and homing never starts.
					m_target = setHomingTargetPlayer(m_homingMode);
					break;
			}
		}

		int seid = _param.se_id;
		float sedelay = _param.se_delay;

		// A negative ID means the bullet plays no sound.
		if(seid >= 0){
			DataManager.@get().PlaySE(seid, sedelay);
		}
	}

	//----------------------------------------------
	// 当たり判定
	//----------------------------------------------
	void OnTriggerEnter(Collider _c){
		collisionHit(_c);
	}
	void OnTriggerStay(Collider _c){
		// Stay is routed to the same handler, so the bullet can still hit an object it was already
		// overlapping when collision checks were turned on.
		collisionHit(_c);
	}

	/// <summary>
	/// 当たり判定
	/// </summary>
	public void collisionHit(Collider _c){
		// Hits are ignored until a fire overload enables collision checks.
		if(m_isCollisionCheck == false) {
			return;
		}

		// 一回当たったらもう当たらない
		if(m_onhit) {
			return;
		}

		GameObject game_obj = _c.gameObject;
		string tag = game_obj.tag;
		Vector3 pos = transform.position;

		if(tag == "Player") {
			sendDamage(game_obj);
			bool b = false;
			// The player always takes damage, but the explosion effect appears only when
			// m_isPlayerHitCheck is set.
			if(m_effectParam.m_paramList  != null && m_effectParam.m_paramList.m_isPlayerHitCheck){
				b = true;
			}
			explode(pos, b);
			m_onhit = true;
		}

		// あたり判定
		int layer = game_obj.layer;
		if (layer == 0) {
			// 壁
			explode(pos);
			m_onhit = true;
		}
	}

	/// <summary>
	/// Waits m_restart.m_timer seconds, then remakes at most once; each clone runs its own check
	/// from its Start. With m_totalRestart 2, counts go 0→1, 1→2, 2→3, and the check 3&gt;2 stops
	/// the chain. The coroutine dies with the bullet if it is destroyed earlier.
	/// </summary>
	IEnumerator restartCheck()
	{
		if(m_effectParam.m_paramList.m_restart == null){
			// 再起動がないので終了
			yield break;
		}
		while(true){
			yield return new WaitForSeconds(m_effectParam.m_paramList.m_restart.m_timer);

			int count = m_effectParam.m_paramList.m_restart.m_totalRestart;
			if(m_restartCount > count){
				break;
			}
			// 再生成
			remake();
			break;
		}
	}

	/// <summary>
	/// 更新
	/// </summary>
	void Update(){
		// Decides whether explode shows its hit effect when this frame ends the bullet.
		bool isGroundCheck = false;

		// ポーズ中は動かない（リアルタイムでとめたい処理で使う）
		if(ActionMain.getInstance().isPaused()){
			return;
		}
		Vector3 oldPos = transform.position;
		Vector3 newPos = oldPos + mParam.m_vec;

		if(m_onhit == false) {
			// 移動
			Ray ray = new Ray(oldPos, mParam.m_vec);
			RaycastHit hit = new RaycastHit();
			bool nowFrame = false;

			if(m_isCollisionCheck)
			{
				// Casts only as far as this frame's step, so a fast bullet cannot skip past a thin
				// collider between frames.
				nowFrame = Physics.Raycast(ray, out hit, mParam.m_vec.magnitude, (1<<11)|(1<<19));
			}
			if(nowFrame)
			{
				string tag = hit.collider.gameObject.tag;
				// Objects tagged Enemy or Bit are passed through.
				if(tag != "Enemy" && tag != "Bit")
				{
					m_onhit = true;
					newPos = hit.point;
					if(tag == "Player")
					{
						sendDamage(hit.collider.gameObject);
					}
					// This flag is read for any stopping hit, not only a player hit.
					if(m_effectParam.m_paramList != null && m_effectParam.m_paramList.m_isPlayerHitCheck){
						isGroundCheck = true;
					}
				}
			}
			else{
				// ここで地面チェック
				if(newPos.y < 0.0f && mParam.m_vec.y < 0.0f){
					m_onhit = true;
					newPos.y = 0;
					if(m_effectParam.m_paramList != null && m_effectParam.m_paramList.m_isGroundCheck){
						isGroundCheck = true;
					}
				}
			}
		}
		// The position is committed before homing and gravity change the velocity, so those
		// changes take effect next frame.
		transform.position = newPos;

		// 追尾したい時
		if(m_horming > 0.0f)
		{
			bool isHorming = false;
			// 追尾開始時間と追尾終了時間
			if(ActionMain.Time_realtimeSinceStartup > m_hormingStartTimer && ActionMain.Time_realtimeSinceStartup < m_hormingEndTimer)
			{
				isHorming = true;
				if(m_target == null)
				{
				// If no player is found, setHomingTargetPlayer zeroes the end time, which closes
				// the window for the rest of the bullet's life.
				m_target = setHomingTargetPlayer(m_homingMode);
				}
			}
			if(isHorming && m_target){

				Vector3 target_pos = m_target.position;
				// Aims m_target_height above the target's pivot rather than at its feet.
				target_pos.y += mParam.m_target_height;
				Vector3 dist = target_pos - transform.position;
				
				// 離れたら追尾終了
				if(m_effectParam.m_paramList != null && m_effectParam.m_paramList.m_isLegacyHormingMode){
					float len = dist.magnitude;
					if(len < m_dist){
						m_dist = len;
					}
					else{
						m_horming = 0.0f;
					}
				}

				// Blends the velocity toward the target direction at m_speed. At 0.015 the vector
				// moves 1.5% of the gap each frame, so turns are gradual and the magnitude
				// approaches m_speed.
				mParam.m_vec = Vector3.Lerp(mParam.m_vec, dist.normalized*m_speed, m_horming);
			}
		}

		// 移動
		mParam.m_vec.y -=m_gravity;

		// LookRotation cannot orient along a zero vector, hence the guard.
		if(mParam.m_vec != Vector3.zero)
		{
			// 向き
			transform.rotation = Quaternion.LookRotation(mParam.m_vec);
		}

		// Clearing the flag every frame keeps a persistent bullet alive through hits; explode also
		// returns early in this mode.
		if(m_effectParam.m_paramList != null && m_effectParam.m_paramList.m_isCollisionCheckEver){
			m_onhit = false;
		}

		// 時間経過で消滅
		if(m_timer < ActionMain.Time_realtimeSinceStartup || m_onhit)
		{
			explode(transform.position, isGroundCheck);
			Destroy(gameObject);
		}

		if(m_effectParam.m_paramList != null){
			m_effectParam.m_paramList.update();
		}
	}

	/// <summary>
	/// 相手にダメージを与える
	/// </summary>
	void sendDamage(GameObject _obj){
		// Damage needs both attack data and an ActionPlayer component on the hit object.
		if(m_atkData != null){
			// 相手のダメージ計算
			ActionPlayer playerdata = _obj.GetComponent<ActionPlayer>();
			if(playerdata != null){
				// ダメージ
				playerdata.getDamaged(m_atkData);
			}
		}
	}

	/// <summary>
	/// 爆発指定
	/// </summary>
	void explode(Vector3 _p, bool _isHitEffect = false){
		if(m_effectParam.m_paramList != null && m_effectParam.m_paramList.m_isCollisionCheckEver){
			return;
		}
		if(_isHitEffect == false){
			return;
		}
		if(m_atkData != null){
			// The BULLET_EXP effect either spawns a scripted follow-up bullet or plays a plain
			// effect at the impact point.
			EnemyAttackParam.EffectData bulletExp = m_atkData.m_data.effect(EnemyAttackParam.EffectType.BULLET_EXP);
			if(bulletExp != null)
			{
				int eid = bulletExp.effect.id;
				EffectParam ep = DataManager.@get().getEffectParam(eid);
				bool isScriptBullet = false;
				if(ep.script == "ActionEnemyBullet")
				{
					GameObject prefab = DataManager.@get().getEffectPrefab(eid);
					// 着弾弾生成
					Quaternion rot = transform.rotation;

					// Keeps only the yaw, so the follow-up bullet starts level.
					rot.eulerAngles = new Vector3(0, rot.eulerAngles.y, 0);

					GameObject obj = (GameObject)Instantiate(prefab, _p, rot);
					ActionEnemyBullet bulletScript = obj.GetComponent<ActionEnemyBullet>();
					if(bulletScript == null)
					{
						bulletScript = obj.AddComponent<ActionEnemyBullet>();
					}
					bulletScript.m_atkData = m_atkData;
					obj.name = "Genete Effect_" + eid.ToString();
					isScriptBullet = true;

					// The short overload leaves m_vec at its default zero, so the spawned bullet
					// starts without a launch velocity.
					bulletScript.fire (m_isMine, ep, m_stage, m_only_myplayer);
					// Storing the prefab lets the spawned bullet remake itself.
					bulletScript.setMakedPrefab(prefab);

					// 爆発も似たようなものでランダム対策
					bulletScript.setBulletID(m_bulletID+100000);
				}
				if(isScriptBullet == false){
					ARPG.Action.DataManager.@get().PlayEffect(bulletExp.effect.id, _p, new Quaternion(), null);
				}
			}
		}
	}


	// 生成
	public void fire(Vector3 _vn, GameObject _player, ActionEnemy.AttackData _ad, float _t, bool _isMine, EffectParam _param, GameObject _prefab, int _stage, bool _only_myplayer){
		m_atkData = _ad;
		m_target = _player.transform;
		m_speed = _ad.m_data.b_speed;
		mParam.m_vec = _vn*m_speed;
		mParam.m_vec.y = _ad.m_data.b_vy;
		m_horming = _ad.m_data.b_homing;
		m_gravity = _ad.m_data.b_ay;
		
		m_timer = _t + ActionMain.Time_realtimeSinceStartup;
		m_timerBase = _t;
		m_isCollisionCheck = true;
		m_isMine = _isMine;
		m_stage = _stage;
		m_only_myplayer = _only_myplayer;
		// パラメータ設定
		setParam(_param);
	}

	public void fire(GameObject _player, ActionEnemy.AttackData _ad, float _t, bool _isMine, EffectParam _param, GameObject _prefab, int _stage, bool _only_myplayer){
		// Aims at the point m_target_height above the player.
		Vector3 p = _player.transform.position;
		p.y += mParam.m_target_height;
		Vector3 dir = p - transform.position;
		dir = dir.normalized;

		Vector3 dirLocal = Utility.rotateVector(Vector3.forward, transform.rotation);
		float angle = Vector3.Dot(dir, dirLocal);
		bool isPrefab = true;
		if(_param != null && _param.m_paramList != null && _param.m_paramList.m_hormingStartTimer > 0.0f){
			isPrefab = false;
		}
		// If the player lies outside the forward cone (dot 0.9 < 0.94, for example), or homing
		// starts after a delay, the bullet launches along its current forward instead.
		if(angle < 0.94f || isPrefab == false){
			// ある程度離れていて角度に差があるなら
			dir = dirLocal;
		}
		fire(dir, _player, _ad, _t, _isMine, _param, _prefab, _stage, _only_myplayer);
	}

	/// <summary>
	/// Keeps the existing velocity and attack data; it only enables collisions and applies
	/// parameters.
	/// </summary>
	public void fire(bool _isMine, EffectParam _param, int _stage, bool _only_myplayer){
		m_isCollisionCheck = true;
		m_isMine = _isMine;
		m_stage = _stage;
		m_only_myplayer = _only_myplayer;
		// パラメータ設定
		setParam(_param);
	}

	// パーティクルで一番長いのから時間を決める
	float getParticleTimer(GameObject _obj){
		// Falls back to 3 seconds when there is no particle system or the first one found loops.
		float dtime = 3.0f;
		ParticleSystem ps = _obj.GetComponentInChildren<ParticleSystem>();
		if(ps != null){
			if(ps.loop == false){
				dtime = ps.duration;
			}
		}
		dtime += ActionMain.Time_realtimeSinceStartup;
		return dtime;
	}

	void remake(){
		if(m_Prefab != null){
			Vector3 pos = transform.position;
			// A warp range moves the clone: the random draw is seeded from m_bulletID. A local
			// range offsets from this bullet's position; otherwise it offsets from the range's own
			// position.
			if(m_effectParam.m_paramList.m_warp != null){
				EnemyParamList.createRange p = m_effectParam.m_paramList.m_warp;
				// ランドとセットする（ここでランダムな値を持ってくるとダメージがランダムに）
				EnemyParamList.makeSeed(m_bulletID);
				pos = EnemyParamList.getRandomRange(p);
				if(p.isLocal()){
					pos += transform.position;
				}
				else{
					pos += p.m_position;
				}
			}

			GameObject obj = (GameObject)Instantiate(m_Prefab, pos, m_rotationBase);
			ActionEnemyBullet bulletScript = obj.GetComponent<ActionEnemyBullet>();
			if(bulletScript == null)
			{
				bulletScript = obj.AddComponent<ActionEnemyBullet>();
			}
			// Assigned right after Instantiate and before the clone's Start runs, so that Start
			// sees the copied effect param.
			bulletScript.mParam = mParam.copy();
			// The clone gets a full lifetime counted from now, not the remainder of this bullet's
			// lifetime.
			bulletScript.m_timer = m_timerBase + ActionMain.Time_realtimeSinceStartup;
			m_restartCount++;
			bulletScript.m_restartCount = m_restartCount;
			// Each generation shifts the ID by 7, giving each clone in a chain its own seed.
			bulletScript.setBulletID(m_bulletID+7);
		}
	}

	/// <summary>
	/// 自分が作ったプレハブを保存（RESTARTの時に使用）
	/// </summary>
	public void setMakedPrefab(GameObject _obj){
		m_Prefab = _obj;
	}

	/// <summary>
	/// 弾追尾先選択
	/// </summary>
	public Transform setHomingTargetPlayer(ActionEnemy.TargetPlayerType _tp){
		ActionPlayer ap = null;
		switch(_tp){
			case ActionEnemy.TargetPlayerType.Far:
				ap = selectTargetFar();
				break;
			case ActionEnemy.TargetPlayerType.Near:
				ap = selectTargetNear();
				break;
			case ActionEnemy.TargetPlayerType.HighPow:
				ap = ActionMain.getInstance().getPlayer_HighPow(m_stage);
				break;
			case ActionEnemy.TargetPlayerType.LowPow:
				ap = ActionMain.getInstance().getPlayer_LowPow(m_stage);
				break;
			case ActionEnemy.TargetPlayerType.HighHP:
				ap = ActionMain.getInstance().getPlayer_HighHP(m_stage);
				break;
			case ActionEnemy.TargetPlayerType.LowHP:
				ap = ActionMain.getInstance().getPlayer_LowHP(m_stage);
				break;
			case ActionEnemy.TargetPlayerType.Confuse:
				ap = ActionMain.getInstance().getPlayer_StatusTrouble(m_hormingStatueTrouble, m_stage);
				break;
			case ActionEnemy.TargetPlayerType.Random:
				ap = selectTargetRandom();
				break;
			case ActionEnemy.TargetPlayerType.BulletNormal:
				ap = selectTargetBulletNormal();
				break;
		}

		// Zeroing the end time closes the homing window, so Update stops searching for a target.
		if(ap == null){
			m_hormingEndTimer = 0;
			return null;
		}
		return ap.transform;
	}


	/// <summary>
	/// 近順にターゲット選択
	/// </summary>
	ActionPlayer selectTargetNear(){
		List<ActionPlayer> players = ActionMain.getInstance().getPlayers(m_stage);
		ActionPlayer target = null;
		int count = players.Count;
		// -1 marks "no candidate yet", so the first valid player is always taken and later ones
		// replace it only when closer.
		float mindist = -1.0f;
		for(int index = 0; index < count; index++){
			ActionPlayer ap = players[index];
			
			if(ap == null){
				continue;
			}
			// プレイヤー生成中（NPC）でスルー
			if(ap.isValid(m_stage) == false){
				continue;
			}
			if(m_only_myplayer){
				if(ap.isMyPlayer() == false){
					continue;
				}
			}

			Vector3 vec = ap.transform.position - transform.position;
			float dist = vec.magnitude;
			if(dist<mindist || mindist == -1.0f){
				mindist = dist;
				target = ap;
			}
		}
		return target;
	}
	/// <summary>
	/// 遠目にターゲット選択
	/// </summary>
	ActionPlayer selectTargetFar(){
		List<ActionPlayer> players = ActionMain.getInstance().getPlayers(m_stage);
		ActionPlayer target = null;
		int count = players.Count;
		// Starts at 0, so a player exactly at the bullet's position is never chosen.
		float maxdist = 0.0f;
		for(int index = 0; index < count; index++){
			ActionPlayer ap = players[index];
			
			if(ap == null){
				continue;
			}
			// プレイヤー生成中（NPC）でスルー
			if(ap.isValid(m_stage) == false){
				continue;
			}
			if(m_only_myplayer){
				if(ap.isMyPlayer() == false){
					continue;
				}
			}

			Vector3 vec = ap.transform.position - transform.position;
			float dist = vec.magnitude;
			if(dist>maxdist){
				maxdist = dist;
				target = ap;
			}
		}
		return target;
	}

	/// <summary>
	/// ランダムにターゲット選択
	/// </summary>
	ActionPlayer selectTargetRandom(){
		List<ActionPlayer> players = ActionMain.getInstance().getPlayers(m_stage);
		ActionPlayer target = null;
		if(players.Count == 0){
			return null;
		}
		// Picks from the raw list with an exclusive upper bound, without the null, validity or
		// own-player filters that the other selectors apply.
		int rand = UnityEngine.Random.Range(0, players.Count);
		
		target = players[rand];
		return target;
	}

	ActionPlayer selectTargetBulletNormal(){
		List<ActionPlayer> players = ActionMain.getInstance().getPlayers(m_stage);
		ActionPlayer target = null;

		Vector3 dirLocal = Utility.rotateVector(Vector3.forward, transform.rotation);
		int count = players.Count;
		// Among players inside the forward cone set by m_hormingAngle, the nearest one wins;
		// outside the cone, distance is ignored.
		float maxdist = 99999999.0f;
		for(int index = 0; index < count; index++){
			ActionPlayer ap = players[index];
			
			if(ap == null){
				continue;
			}
			// 空でスルー
			if(ap.isValid(m_stage) == false){
				continue;
			}
			if(m_only_myplayer){
				if(ap.isMyPlayer() == false){
					continue;
				}
			}

			Vector3 vec = ap.transform.position - transform.position;
			float dist = vec.magnitude;
			if(dist<maxdist){
				// この角度内なら、ターゲットと判断する
				vec.Normalize();
				float angle = Vector3.Dot(vec, dirLocal);
				if(angle > m_hormingAngle){
					target = ap;
					maxdist = dist;
				}
			}
		}
		return target;
	}

	/// <summary>
	/// エフェクトのID
	/// </summary>
	public void	setBulletID(int id){
		m_bulletID = id;
	}
}
