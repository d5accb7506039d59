/*
 * Runs the player's skill attacks, animation changes, hit handling, healing, touch lock-on and
 * area tests. skillAttack is a coroutine that plays a start sequence, a swing and an end sequence,
 * and it mirrors each visible step to other clients through Photon RPCs. The freeze flag and the
 * attack_id counter are shared across these methods: hit_stop sets freeze, and the attack loops
 * wait on it. Any newer attack or a cancel makes an older coroutine stop at its next check. The
 * anim_dont_change flag blocks the animation helpers while a hit or damage reaction has to stay on
 * screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ARPG.Action;
using ARPG.Action.Define;
using Define = ARPG.Action.Define;


public partial class ActionPlayer : Photon.MonoBehaviour
{
#region AttackSkill
    /// <summary>
    /// Coroutine for one skill attack. It waits through an optional start sequence (seq[0]), then
    /// swings with the animation from seq[1] while switching the attack collider on and off at the
    /// times in tbl.time. After waiting out the rest of the animation it plays an optional end
    /// sequence (seq[2]) and calls attack_end. After each wait it checks attacking, attack_cancel
    /// and my_id again, so a cancelled or replaced attack ends quietly.
    /// </summary>
    public IEnumerator skillAttack(GameObject target, MagicParam d)
    {
        ///////////////////////////////////////////////
        // 初期化
        attacking = Attacking.Skill;
        attack_cancel = false;
        // Every attack bumps attack_id, and this coroutine keeps its own copy in my_id. If another
        // attack starts while this one is waiting, the ids differ and the later checks end this
        // coroutine.
        ++attack_id;
        var my_id = attack_id;
        ++attack_unique_id;
        set_update(update_nop);

        // freeze is set during hit_stop. Each phase waits until it clears so that timing starts
        // only after the stop.
        while (freeze)
        {
            yield return 0;
        }

        // 攻撃開始
        var atkid = d.attack;
        var tbl = attack_stbl[atkid];
        attack_skill = tbl;
        tbl.Start();

        // A skill moves the player only when both speed and move_time are positive. For example,
        // speed 10 with move_time 0.5 gives a lock-on search distance of 5, while a fixed skill
        // uses search_distance.
        bool move_attack = tbl.speed > 0 && tbl.move_time > 0;
        if (input_mode != ActionSettings.Input.VirtualKeyManual)
        {
            var dist = move_attack ? tbl.speed * tbl.move_time : search_distance;
            acam.searchLockOn2(dist, false, -1, true, isMyPlayer());

        }
        // The hit collider stays off until the first entry of tbl.time has passed.
        acol.setActive(false);

        // seq[0] may be null, which skips the start phase. seq[1] is read without a null check and
        // must exist.
        var seq = tbl.seq[0];
        if (seq != null)
        {
            playSequence(seq, atkid, 0);
            yield return new WaitForSeconds(seq.time);
            // All three conditions must still hold after the wait. Otherwise another attack, a
            // cancel or a reset has taken over.
            if (attacking != Attacking.Skill || attack_cancel || my_id != attack_id) yield break;
        }

        while (freeze)
        {
            yield return 0;
        }
        if (attacking != Attacking.Skill || attack_cancel || my_id != attack_id) yield break;

        // 攻撃
        seq = tbl.seq[1];
        collision_state = seq.col_state;
        float attack_time = ActionMain.Time_realtimeSinceStartup;
        var key = seq.anim;
        var speed = 1.0f;

        // A missing animation clip logs an error and ends the coroutine without calling
        // attack_end.
        var anime = anim[key];
        if (anime == null)
        {
            Dorbetor.Log.e(string.Format("[{0}] is not found !", key));
            yield break;
        }
        // atime starts as the clip length. The hit-timing waits are subtracted from it below, so
        // the remainder is the part of the swing still to play.
        var atime = anime.length / speed;

        float ry = transform.rotation.eulerAngles.y;
        anim_swing(key, true, speed, ry);
        // The swing runs locally and is then sent with the current yaw, so other clients both play
        // it and face the same way.
        rpc.RPC("anim_swing", PhotonTargets.Others, key, true, speed, ry);

        if (seq.effect > 0)
        {
            StartCoroutine(delayEffect(seq, atkid));
        }
        if (tbl.camera != null)
        {
            StartCoroutine(camera_effect(tbl.camera));
        }

        PlayLocusRPC(1);
        rpc.RPC("PlayLocusRPC", PhotonTargets.Others, 1);

        // 攻撃範囲にいる敵に攻撃開始(コリジョン無効化)
        var cos = -1.0f;
        // cos is -1, and a dot product of unit vectors is never below -1. Every valid enemy closer
        // than attack_distance is told the attack started, whatever its direction.
        attack_start(transform.position, target, attack_distance, cos);

        if (move_attack)
        {
            // addVec is the per-second forward push that update_skill_attack uses. delay_nop is
            // invoked after move_time, when the movement phase should end.
            addVec = Utility.rotateVector(Vector3.forward, transform.rotation) * tbl.speed;
            set_update(update_skill_attack);
            Invoke("delay_nop", tbl.move_time);
        }

        var pow = d.power;
        // A status effect is built only when the magic data carries a positive status; otherwise
        // null is passed.
        var status = d.status > 0 ? new EnemyStatus.Parameter[]{ new EnemyStatus.Parameter(d) } : null;

        var guard = dparam.weapon_type != 3;    // 3:cane 杖だけガード不可
        // Damage is PMA scaled by the skill power and truncated, so PMA 120 with power 1.5 gives
        // 180.
        adata.set(this, (int)(dparam.PMA * pow), d.attr, guard, devparam.force_damage, d, status, 1, 0, ate, dparam.cr, dparam.cb);

        var spd = 1.0f / speed;
        if (tbl.move_type > 0)
        {
            // A positive move_type ignores collisions with other bodies during the swing. Type 1
            // also drops the local player's lock-on.
            setIgnoreColli(true);
            if (isMyPlayer() && tbl.move_type == 1) acam.clearLockon(true);
        }

        var collision_active = true;
        // tbl.time holds successive delays that toggle the collider: even entries turn it on, odd
        // ones turn it off. For times [0.2, 0.3, 0.1, 0.2] the collider is on from 0.2 to 0.5 and
        // from 0.6 to 0.8. The second on-window uses force[1].
        var n = tbl.time.Count;
        for (int i = 0; i < n; ++i)
        {
            var time = tbl.time[i];
            GameObject enemy = target != null ? target : acam.lockonEnemy;
            target = null;
            var tpos = this.transform.position;

            var t = time * spd;
            yield return new WaitForSeconds(t);
            // Leaving mid-loop must undo setIgnoreColli, or the player keeps passing through
            // bodies.
            if (attacking != Attacking.Skill || attack_cancel || my_id != attack_id)
            {
                setIgnoreColli(false);
                yield break;
            }
            if (collision_active)
            {
                // An on-window at index i uses force[i/2], so entries 0 and 2 map to force[0] and
                // force[1]. A missing entry keeps the previous force.
                var idx = i / 2;
                if(tbl.force.Count > idx) adata.setForce(tbl.force[idx]);
            }
            acol.setActive(collision_active);
            acol.setScale(tbl.scale);
            collision_active = !collision_active;
            atime -= t;
        }
        setIgnoreColli(false);

        // Only this check skips the attack_cancel and id tests. attack_end below is still guarded
        // by the id.
        if (atime > 0)
        {
            yield return new WaitForSeconds(atime);
            if (attacking != Attacking.Skill)
            {
                yield break;
            }
        }

        while (freeze)
        {
            yield return 0;
        }

        // 攻撃終了
        seq = tbl.seq[2];
        if (seq != null)
        {
            playSequence(seq, atkid, 2);
            yield return new WaitForSeconds(seq.time);
        }
        // attack_end is called only when this coroutine is still the current attack, so a newer
        // attack's state is not reset.
        if (attacking != Attacking.None && my_id == attack_id)
        {
            attack_end();
        }
    }
#endregion


    /// <summary>
    /// With the Expansion status up, plays the expansion magic effect on every client; otherwise
    /// plays the max-combo effect. The local player also gets a short camera shake.
    /// </summary>
    void hammer_effect()
    {
        if (attacking == Attacking.None || attack_cancel) return;
        if (pstatus.Up.Expansion)
        {
            var d = dtm.Magic(expansion);
            float ry = transform.rotation.eulerAngles.y;
            magic_effect(expansion, Vector3.zero, 1, false, d.delay, false, 1.0f, ry, -4, 0);
            rpc.RPC("magic_effect", PhotonTargets.Others, expansion, Vector3.zero, 1, false, d.delay, false, 1.0f, ry, -4, 0);
        }
        else
        {
            PlayMaxComboRPC(1, 1);
            rpc.RPC("PlayMaxComboRPC", PhotonTargets.Others, 1, 1);
        }

        if (isMyPlayer())
        {
            acam.Damaged(0.30f, 0, 0.30f, 0);
        }
    }

    /// <summary>
    /// d[0] is the delay before the shake, and d[1] and d[2] are passed to acam.Damaged. The shake
    /// is skipped if the attack ended or was cancelled in the meantime.
    /// </summary>
    IEnumerator camera_effect(float[] d)
    {
        yield return new WaitForSeconds(d[0]);
        if (attacking == Attacking.None || attack_cancel) yield break;
        acam.Damaged(d[1], 0, d[2], 0);
    }


    /// <summary>
    /// RPC target for swings. A fade cross-fades over 0.3 seconds after stopping the clip if it is
    /// already playing, so the swing restarts; without a fade the clip plays at once. Remote copies
    /// also take the sender's yaw.
    /// </summary>
    [PunRPC]
    void anim_swing(string key, bool fade, float speed, float ry)
    {
        if (start_meeting) return;
        if (!started) return;
        if (fade)
        {
            if (anim.IsPlaying(key)) anim.Stop();
            animCrossFade(key, 0.3f);
        }
        else
        {
            anim.Stop();
            animPlay(key);
        }
        // A speed of zero or less leaves the clip speed unchanged.
        if (speed > 0) anim[key].speed = speed;
        if (!isMyPlayer())
        {
            transform.rotation = Quaternion.Euler(0,ry,0);
        }
    }

    [PunRPC]
    void anim_move(int id, bool run)
    {
        if (start_meeting) return;
        if (!started) return;
        move_anim = id;
        // id must be 0 to 3 and picks forward, right, left or back running. Any other value goes
        // past the array.
        var keys = new string[]{ animc.run_f, animc.run_r, animc.run_l, animc.run_b };
        var key = keys[id];
        anim[key].speed = 1;
        animCrossFade(key, 0.5f);
        moving = true;
        running = run;
    }

    [PunRPC]
    void anim_stop()
    {
        if (start_meeting) return;
        // A dead player keeps its pose rather than returning to idle.
        if (hp == 0) return;
        if (!started) return;
        animCrossFade(animc.idle, 0.5f);
        moving = false;
        move_anim = -1;
    }
    [PunRPC]
    void anim_walk()
    {
        if (start_meeting) return;
        if (!started) return;
        // The walk clip is only applied while not attacking or jumping, but the movement flags
        // change either way.
        if (attacking == Attacking.None && !jumping) animCrossFade(animc.walk_f, 0.5f);
        running = false;
        moving = true;
    }

    /// <summary>
    /// Damage reaction coroutine. react 2 knocks the player down for 1.5 seconds and then plays a
    /// stand-up lasting 1.2 seconds. react 1 plays a hit clip for 0.5 seconds. react 0 plays
    /// nothing. no_damage is set to 10 while the reaction runs and to 1.0 at the end. If hp has
    /// reached 0 the player dies, the capsule collider is turned off, and update reset is skipped.
    /// </summary>
    IEnumerator anim_damaged(Vector3 v, int react)
    {
        no_damage = 10;
        damaged = true;
        moving = false;
        move_anim = -1;
        escaping = false;
        escape_spd = 1f;
        anim_dont_change = false;

        if (react != 0)
        {
            string key = string.Empty;
            float t = 0;
            if (react == 2)
            {
                key = animc.down;
                t = 1.5f;
            }
            else if (react == 1)
            {
                key = animc.damage;
                t = 0.5f;
            }
            animPlay(key);
            // Set after animPlay, so the reaction clip itself is not blocked but no other helper
            // can replace it until the wait ends.
            anim_dont_change = true;
            yield return new WaitForSeconds(t);
        }
        anim_dont_change = false;
        if (hp <= 0)
        {
            dead();
            GetComponent<CapsuleCollider>().enabled = false;
            yield break;
        }
        if (react == 2)
        {
            animPlay(animc.standup);
            animCrossFadeQueued(animc.idle, false);
            yield return new WaitForSeconds(1.2f);
        }
        else if (react == 1)
        {
            animCrossFadeQueued(animc.idle, false);
        }
        no_damage = 1.0f;
        reset_update_player();
        damaged = false;
    }

    /// <summary>
    /// Revives the player into idle and clears movement and attack state. With heal, HP and MP are
    /// reset, a third of sp_max is added to SP, and pstatus is reset; the revive effect shows only
    /// if stg matches this player's stage.
    /// </summary>
    [PunRPC]
    void anim_continue(int stg, bool heal)
    {
        if (start_meeting) return;
        if (!started) return;
        anim.Stop();
        animPlay(animc.standup);
        animCrossFadeQueued(animc.idle, false);
        reset_update_player();
        touch = false;
        flick_move = false;
        moving = false;
        attacking = Attacking.None;
        jumping = false;

        damaged = false;
        GetComponent<CapsuleCollider>().enabled = true;
        if (heal)
        {
            continueBenefit(stg == stage);
            setSP(sp + (int)(sp_max * 0.334f), true);
            no_damage = 5;
            pstatus.reset();
        }
    }

    public void continueBenefit( bool eff )
    {
        resetHpMp();
        if( eff && valid )
            dtm.PlayEffect( 479, model.transform, Vector3.zero, default(Quaternion), null, true );
    }


    /// <summary>
    /// Every animation helper checks anim_dont_change; force lets animPlay and animCrossFadeQueued
    /// override it. Errors from missing clips are logged rather than thrown.
    /// </summary>
    void animPlay(string key, bool force = false)
    {
        if (!anim_dont_change || force)
        {
            try
            {
                anim.Stop(); // エフェクトを強制停止するために、アニメーションを強制停止する必要がある
                anim.Play(key);
                anim_played = true;
            }
            catch (Exception e) { Dorbetor.Log.e(e.Message); }
        }
    }
    void animPlayQueued(string key)
    {
        if (!anim_dont_change)
        {
            anim.Play(key);
            anim_played = true;
        }
    }
    void animCrossFade(string key, float t=0.3f)
    {
        if (!anim_dont_change)
        {
            try
            {
                anim.CrossFade(key, t);
                anim_played = true;
            }
            catch (Exception e) { Dorbetor.Log.e(e.Message); }
        }
    }
    void animCrossFadeQueued(string key, bool force = false)
    {
        if ( !anim_dont_change || force )
        {
            anim.CrossFadeQueued(key);
            anim_played = true;
        }
        else
        {
            Dorbetor.Log.d(string.Format("dont change! ({0})", key));
        }
    }

    /// <summary>
    /// Maps a screen point to the world at depth z in front of cam; on an exception it logs and
    /// returns the zero vector.
    /// </summary>
    Vector3 screenToWorld(Vector3 pos, float z)
    {
        pos.z = z;
		Vector3 p = Vector3.zero;
		try {
			p = cam.ScreenToWorldPoint( pos );
		} catch( Exception e ) {
			Dorbetor.Log.e( e.Message );
		}
		return p;
    }
    Vector3 screenTo2d(Vector3 pos, float z)
    {
        var v = acam.screenTo2d(pos);
        return new Vector3(v.x, v.y, z);
    }
    /// <summary>
    /// Tells each valid enemy nearer than distance, and within the cone given by cos, that an
    /// attack began. The cone is centred on the direction to tgt, or on the player's facing when
    /// tgt is null. For cos 0.5 only enemies within 60 degrees of that direction qualify.
    /// </summary>
    void attack_start(Vector3 pos, GameObject tgt, float distance, float cos)
    {
        var base_v = tgt != null ? (tgt.transform.position - pos).normalized : Utility.rotateVector(Vector3.forward, transform.rotation);
        var n = enemies.Count;
        for (int i = 0; i < n; ++i)
        {
            var e = enemies[i];
            if (isValidEnemy(e))
            {
                var e_pos = e.transform.position;
                var dist = Vector3.Distance(pos, e_pos);
                if (dist < distance)
                {
                    var v = (e_pos - pos).normalized;
                    var d = Vector3.Dot(v, base_v);
                    if (d >= cos)
                    {
                        e.attack_start();
                    }
                }
            }
        }
    }

    void attack_end(bool reset = false)
    {
        if (combo_info.active) combo_info.end();
        combo_count = 0;
        max_combo = false;
        // The attack state and update function are kept for a CPU, which cpu_after_attack handles,
        // and while update_magic runs, unless reset forces it.
        if (reset || (!is_cpu && update_func != update_magic))
        {
            attacking = Attacking.None;
            reset_update_player();
        }
        attack_skill_end();
        collision_state = CollisionState.Normal;

        // 攻撃終了
        acol.resetScale();
        acol.setActive(false);
        PlayLocusRPC(0);
        rpc.RPC("PlayLocusRPC", PhotonTargets.Others, 0);

        anim_stop();
        rpc.RPC("anim_stop", PhotonTargets.Others);

        if (is_cpu)
        {
            StartCoroutine(cpu_after_attack());
        }

        // 攻撃範囲にいる敵に攻撃終了
        var n = enemies.Count;
        for (int i = 0; i < n; ++i)
        {
            var e = enemies[i];
            if (isValidEnemy(e)) e.attack_end();
        }
    }

    void attack_skill_end()
    {
        if (attack_skill != null)
        {
            attack_skill.End();
            attack_skill = null;
        }
    }

    /// <summary>
    /// Holds a CPU player idle for a random pause between ghost_interval and ghost_interval plus
    /// ghost_random seconds, then frees it to attack again.
    /// </summary>
    IEnumerator cpu_after_attack()
    {
        set_update(update_nop);
        attacking = Attacking.Stop;

        var t = UnityEngine.Random.value * devparam.ghost_random + devparam.ghost_interval;
        yield return new WaitForSeconds(t);
        attacking = Attacking.None;
        attack_skill_end();
        reset_update_player();
    }

    /// <summary>
    /// Collider callback for a hit. Fills adata with the hit direction and collider, then finds the
    /// enemy either on the collider or through an EnemyCollision part. For the local player it
    /// records whether the hit enemy is the current lock-on target and stops movement. Hit stop is
    /// skipped for weapon type 2, for adata.sattack, and while already frozen.
    /// </summary>
    public void hit_attack(Collider c)
    {
        var pos = c.transform.position;
        var vec = (pos - this.transform.position).normalized;
        adata.vec = vec;
        adata.collider = c;
        ActionEnemy e = c.GetComponent<ActionEnemy>();
		if (e == null) {
            var ec = c.GetComponent< EnemyCollision >();
            if (ec != null)
            {
                var e_obj = ec.getEnemyBaseObject();
                if (e_obj != null)
                {
                    e = e_obj.GetComponent<ActionEnemy>();
                }

            }
        }
        if (e != null)
        {
            Dorbetor.Log.landatia(" ActionPlayer.hit_attack");
            e.get_damaged(adata);
            if (isMyPlayer())
            {
                if (null != e)
                {
                    if (e.gameObject == acam.lockonEnemy)
                    {
                        mKeepLockedEnemy = true;
                        mNowLockedEnemy = null;
                    }
                    else
                    {
                        mNowLockedEnemy = e.gameObject;
                    }
                }

                setMoveTarget(transform.position);
            }
        }

        if (attacking != Attacking.None && !freeze && isMyPlayer() && weapon_type != 2 && !adata.sattack)
        {
            StartCoroutine(hit_stop());
        }
    }

    public void playHitSe()
    {
        se.Play(PlayerSE.ID.Hit);
    }

    public void playGuardSe()
    {
        se.Play(PlayerSE.ID.Guard);
    }


    public void addMeetingRoomValueAttackAmount( int val )
    {
        if (isMyPlayer())
        {
            attack_amount += val;
            // Sent to All, so this client also runs the RPC and every copy shows the same totals.
            rpc.RPC("setMeetingRoomValueRPC", PhotonTargets.All, ViewID, attack_amount, support_count, heal_amount);
        }
    }

    public void addBossDamage( int boss_id, int damage )
    {
        if (isMyPlayer())
        {
            game.getResult().addBossDamage(boss_id, damage);
        }
    }

    /// <summary>
    /// Counts damage for every player but changes SP, skill gauge and HP only on the local player.
    /// Skills with id below 400000 or equal to wand_attack earn sp_attack, other skills earn
    /// sp_skill, and a kill adds kill_sp_add. SP is not added for skill ids of 450000 or more, so
    /// id 420000 gets sp_skill while 460000 gets none.
    /// </summary>
    public void addDamage(int val, AttackData ad, bool kill, int kill_sp_add)
    {
        game.addDamage(isMyPlayer(), val, kill);
        if (!isLocalPlayer()) {
            return;
        }
        
        int sps = 0;
        var skill = ad.skill;
        if (skill == null || 400000 > skill.id || skill.id == wand_attack)
        {
            sps = devparam.sp_attack;
        }
        else
        {
            sps = devparam.sp_skill;
        }
        if (kill)
        {
            sps += kill_sp_add;
        }

        if (skill == null || skill.id < 450000)
        {
            if (!ad.orb) addSP(sps);
            else addSP(ad.orb_sp);
        }

        if (ad.Physical)
        {
            var rec = ad.recover;
            var tmp = dparam.AddOnSkillRecover;
            // AddOnSkillRecover only raises recovery; a factor of 1.0 or below is ignored.
            if (tmp > 1.0f)
            {
                rec *= tmp;
            }

            if (!ad.orb) recoverSkill(false, rec);
            else recoverSkill(false, ad.orb_skill);
        }

        var hp_rec = dparam.AddOnHPRecover;
        var hpr_atk = pstatus.Up.HprAtk;
        if (hpr_atk > 1.0f)
        {
            // The HprAtk bonus heals a share of the damage dealt. For example, 200 damage with
            // HprAtk 1.1 adds 20 HP. The heal only happens once the attack's combo has reached
            // combo_max.
            hp_rec += val * (hpr_atk - 1);
        }
        if (hp_rec > 0 && ad.combo >= combo_max)
        {
            healed((int)hp_rec, PlayerName);
        }
    }

    /// <summary>
    /// Hit stop: pauses the first playing animation state at speed 0 and sets freeze and
    /// anim_dont_change for HitStopTime. It then restores the saved speed. If something else
    /// cleared freeze meanwhile, the speed is left as it is.
    /// </summary>
    IEnumerator hit_stop()
    {
        if (attacking == Attacking.None) yield break;
        AnimationState aa = null;
        foreach (AnimationState a in anim)
        {
            if (anim.IsPlaying(a.name))
            {
                aa = a;
                break;
            }
        }
        if (aa == null) yield break;
        var speed = aa.speed;
        aa.speed = 0f;
        freeze = true;
        anim_dont_change = true;
        var key = aa.name;
        yield return new WaitForSeconds(HitStopTime);
        if (freeze)
        {
            freeze = false;
            anim_dont_change = false;
            if (aa != null) aa.speed = speed;
            else
            {
                var name = "null";
                foreach (AnimationState a in anim)
                {
                    if (anim.IsPlaying(a.name))
                    {
                        name = a.name;
                        break;
                    }
                }
            }
        }
    }


    private void moveStart()
    {
        setMoveTarget(target_point);
        setMoveAnimation();
    }

    /// <summary>
    /// Tapping the locked enemy clears the lock. Tapping another enemy requests it; if the current
    /// lock was the enemy last hit, that enemy is replaced as the tracked one.
    /// </summary>
    public void touchScreen(Vector2 p)
    {
        if (acam == null) return; // 接続失敗した場合はインスタンスが生成しないので
        var input = new Vector3(p.x, p.y);

        var enemy = isOnEnemy(input, 100.0f, -36097);
        if (enemy != null)
        {
            if (enemy == acam.lockonEnemy)
            {
                acam.clearLockon();
            }
            else
            {
                if (acam.lockonEnemy == mNowLockedEnemy)
                {
                    mKeepLockedEnemy = false;
                    mNowLockedEnemy = enemy;
                }
                acam.requestLockon( enemy );
                act2d.clearDisabledButtons(Action2D.Button.LockOn);
            }
        }
    }

    /// <summary>
    /// First casts a ray from the tapped point away from the camera and accepts an Enemy-tagged
    /// object or the base object behind an EnemyCollision. If nothing is found, it falls back to
    /// the screen-distance test in isOnEnemy2.
    /// </summary>
    GameObject isOnEnemy(Vector3 screen_pos, float distance, int mask)
    {
        GameObject enemy = null;

        var pos = screenToWorld(screen_pos, 1.0f);
        Ray ray = new Ray(pos, pos - cam.transform.position);
        RaycastHit hit; hit = new RaycastHit();
        if (Physics.Raycast(ray, out hit, distance, mask))
        {
            GameObject obj = hit.collider.gameObject;
            if (obj.tag == "Enemy")
            {
                enemy = obj;
            }
            var ec = obj.GetComponent<EnemyCollision>();
            if (ec != null)
            {
                enemy = ec.getEnemyBaseObject();
            }
        }

        // 敵の中心にrayが当たらなかったらスクリーン座標で当たり判定
        if (enemy == null)
        {
            enemy = isOnEnemy2(screen_pos);
        }

        return enemy;
    }

    /// <summary>
    /// Projects each enemy's mid-height to screen space and keeps the nearest one. A result farther
    /// than 0.2 in acam.screenTo2d units is discarded, so a tap only selects an enemy close to it.
    /// </summary>
    GameObject isOnEnemy2(Vector3 screen_pos)
    {
        GameObject r = null;
        var v = acam.screenTo2d(screen_pos);
		var len = this.enemies.Count;
		float near = float.MaxValue;
		for( int i = 0; i < len; i ++ ) {
			var enemy = this.enemies[ i ];
			var p = enemy.transform.position;
			p.y += enemy.getColliderHeight() /2;
			var pos = cam.WorldToScreenPoint( p );
			var spos = acam.screenTo2d( pos );
			var d = Vector2.Distance(v, spos);
			if (d < near)
			{
				r = enemy.gameObject;
				near = d;
			}
		}
        if (near > 0.2f)
        {
            r = null;
        }
		return r;
    }

    bool isOnPlayer()
    {
        var pos = screenToWorld(Input.mousePosition, 1.0f);
        Ray ray = new Ray(pos, pos - cam.transform.position);
        RaycastHit hit; hit = new RaycastHit();
        return bcol.Raycast(ray, out hit, 10);
    }

    void EventMouseDown()
    {
        if (!isMyPlayer()) return;
        // タッチ取得/ゴースト・CPU除外
				flick_move = true;
				input_move = true;
				td.start();
    }

    /// <summary>
    /// The flick vector is scaled by move_dist and turned from screen axes into a ground vector:
    /// screen y becomes forward z and height is zeroed. It is then rotated by the camera so the
    /// move follows the view.
    /// </summary>
    void EventMouseUp()
    {

        if (!isMyPlayer()) return;
        lockon.finish(td);

        flick_move = false;
        var v = td.moveVector();
        v *= move_dist;
        v.z = v.y;
        v.y = 0;
        var v2 = Utility.rotateVector(v, cam.transform.rotation);
        target_point = this.transform.position + v2;
        moveStart();
    }

	// 入力毎の移動 Update毎にクリアすることを推奨
	public bool isInputMove {
		get {
			var b = input_move;
			input_move = false;
			return b;
		}
	}
	void jump_end() {
		if (!started) return;
        jumping = false;
        animCrossFadeQueued(animc.idle, false);
        setMoveTarget(transform.position);
	}

    /// <summary>
    /// Applies the heal locally with an empty name and sends the real name to others. The empty
    /// name means the local healRPC neither sends the HpRecovered word nor shows a healer name.
    /// </summary>
    public void healed(int val, string name)
    {
        if (!started) return;
        if (hp <= 0) return; // prm被り対策
        healRPC(val, string.Empty);
		rpc.RPC("healRPC", PhotonTargets.Others, val, name);
    }

    [PunRPC]
    void healRPC(int val, string name)
    {
        if (start_meeting) return;
        if (!started) return;
        // Checked before setHP, so it tells whether HP was at or below half before the heal.
        var healed = hp <= hp_max/2;
        setHP(hp + val);
		dispDamage(val, 0, false, Action2DDamage.Type.Recover);
        if (!isMyPlayer())
		{
			dtm.PlayEffect(148, model.transform, this.transform.position, default(Quaternion), null, true);
		}

		if (isMyPlayer()) {
            if (healed && name != string.Empty)
            {
                game.sendAutoWord(ActionMain.AutoWord.ID.HpRecovered);
            }
			act2d.showHeal(val, name);
		}

		pstatus.set(StatusUp.None, 4, (float)val, 0);
    }

    /// <summary>
    /// A negative rad heals every player on this stage, while a positive rad heals those closer
    /// than rad. With rad below 0 and val 0, this client's own player is healed to hp_max and
    /// others by a third of hp_max. Only heals the local player gives to other players go outside
    /// that case, and those add to heal_amount.
    /// </summary>
    void healPlayers(float rad, int val)
    {

        var pos = this.transform.position;
        var players = game.getPlayers(stage);
		var len = players.Count;
        for( int i = 0; i < len; ++i )
        {
            var p = players[i];
            if (p == null) continue;
            var dist = Vector3.Distance(pos, p.transform.position);
            if (rad < 0 || dist < rad)
            {
                var v = val;

                // val == 0 時はpc: HpMaxで回復、npc: HpMax/3 で回復の拡張仕様
                if (rad < 0 && val == 0)
                {
                    if (p.isMyPlayer()) v = p.hp_max;
                    else                v = p.hp_max/3;
                }
                else if (isMyPlayer() && !p.isMyPlayer())
                {
                    heal_amount += v;
                    rpc.RPC("setMeetingRoomValueRPC", PhotonTargets.All, ViewID, attack_amount, support_count, heal_amount);
                }
                p.healed(v, PlayerName);
            }
        }
    }

    /// <summary>
    /// Sends msg with val to each enemy closer than rad. Each is picked with probability rand, so
    /// 1.0 picks all.
    /// </summary>
    void sendMessageEnemies(string msg, float rad, int val, float rand = 1.0f)
    {
        var pos = this.transform.position;
        var enemys = game.getEnemies(-1); // all
        var n = enemys.Count;
        for (int i = 0; i < n; ++i)
        {
            var e = enemys[i];
            var dist = Vector3.Distance(pos, e.transform.position);
            if (dist < rad)
            {
                if (UnityEngine.Random.value < rand)
                    e.gameObject.SendMessage(msg, val);
            }
        }
    }


    bool checkRect(Vector3 pos, float z, float x)
    {
        x *= -0.5f;
        Quaternion rot = Quaternion.Euler(0, -r_y, 0);
        var l = pos - this.transform.position;
        var vv = Utility.rotateVector(l, rot); // 左手系
        return (-x <= vv.x && vv.x <= x) && (0 <= vv.z && vv.z <= z);
    }

    /// <summary>
    /// True when pos is closer than d and within a cone of total angle a around the player's
    /// facing. For a = 90 the edge is 45 degrees, and the dot product must reach cos 45, about
    /// 0.707.
    /// </summary>
    bool checkSector(Vector3 pos, float d, float a)
    {
        // d : 半径, a : Angle ( vector3.up と forwardで時計回りをプラスとする |角|/2 が左端と右端の境
        bool in_circle = false;
        Vector3 tmp_vec = pos - this.transform.position;
        if (tmp_vec.magnitude < d)
        {
            Vector3 hit_vec = Utility.rotateVector(Vector3.forward, this.transform.rotation);

            float vec_dot = Vector3.Dot(tmp_vec.normalized, hit_vec);

            float atk_cos = Mathf.Cos((a /2.0f) * (Mathf.PI / 180.0f));
            if (vec_dot >= atk_cos)
            {
                in_circle = true;
            }

        }
        return in_circle;
    }

    /// <summary>
    /// Compares the elevation of pos above the player's horizontal plane with a. A point 1 up and 1
    /// across is at 45 degrees, so it passes only for a above 45.
    /// </summary>
    bool checkSectorY(Vector3 pos, float a)
    {
        // a : Angle は上向きにプラスとする
        bool in_circle = false;
        Vector3 tmp_vec = pos - this.transform.position;
        float hit_vec = Mathf.Atan2(tmp_vec.y, Mathf.Sqrt(tmp_vec.x * tmp_vec.x +tmp_vec.z *tmp_vec.z));


        float atk_angle = hit_vec * Mathf.Rad2Deg;
        if (atk_angle < a)
        {
            in_circle = true;
        }

        return in_circle;
    }

    /// <summary>
    /// Creates an empty object named after the player, registers it with game, and keeps its
    /// transform as the CPU's target.
    /// </summary>
    void create_cpu_target()
    {
        var go = new GameObject( string.Format( "G_{0}", player_name ));
        game.Entry(go);
        cpu_target = go.transform;
    }
}
