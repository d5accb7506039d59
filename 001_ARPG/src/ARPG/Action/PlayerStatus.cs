/*
 * Tracks a player's timed buffs and single status trouble, and feeds the buffs' current percentage
 * values to the 2D status text. PlayerStatus forwards calls to a ParamUp holding the buffs and a
 * ParamDown holding the trouble, and passes the shared clock ActionMain.Time_realtimeSinceStartup
 * to both on each update. A buff is queued per StatusUp with an expiry; every queue change
 * rebuilds all derived multipliers from every queue, capped by the StatusUpLimit. Setting a
 * TroubleCancel buff also clears any active trouble, which fires the ParamDown reset callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ARPG.Action;
using ARPG.Action.Define;

namespace ARPG.Action
{

public class PlayerStatus
{
    /// <summary>
    /// The constructor ends by resetting both halves, so ParamDown's callback may run here if its
    /// status already holds a value other than None.
    /// </summary>
    public PlayerStatus( Transform p, ParamDown.ResetCallback c, ActionPlayer.DevParam.StatusUpLimit lim,string id ) {
        up = new ParamUp(p,lim,id);
        down = new ParamDown(p, c);
        reset();
    }

    public void setParent( Transform p ) {
        up.setParent( p );
        down.setParent( p );
    }

    /// <summary>
    /// Both halves receive the same timestamp, so buffs and the trouble age against one clock
    /// within a frame.
    /// </summary>
    public void update() {
        float t = ActionMain.Time_realtimeSinceStartup;
        up.update( t );
        down.update( t );
    }

    public void reset() {
        up.reset();
        down.reset();
    }

    /// <summary>
    /// Here t is a duration, turned into an absolute expiry inside UpParam, and d is a percentage
    /// that ParamUp.set divides by 100.
    /// </summary>
    public void set( StatusUp s, float t, float d, float d2 ) {
        up.set( s, t, d, d2 );
        if ( s == ARPG.Action.Define.StatusUp.TroubleCancel ){
            cancelDown();
        }
    }

    public void cancel( StatusUp s ) {
        up.cancel( s );
    }

    /// <summary>
    /// Clearing the trouble goes through ParamDown.reset, so the reset callback fires with the
    /// trouble being removed.
    /// </summary>
    public void cancelDown(){
        down.reset();
    }

    public bool isActive( StatusUp s ) {
        return up.isActive(s);
    }

    /// <summary>
    /// A new trouble replaces the current one, because ParamDown.set resets first.
    /// </summary>
    public void set( StatusTrouble s, float t, float d = 0 ) {
        down.set( s, t, d );
    }

    public ParamUp Up { get { return up; } }
    public ParamDown Down { get { return down; } }

    public void activateEffect( bool flg ){
        up.activateEffect( flg );
        down.activateEffect( flg );
    }

    private ParamUp up;
    private ParamDown down;

    /// <summary>
    /// Keeps one list of active entries per StatusUp index, so equal buffs stack by summing, and
    /// caches the derived multipliers that the getters return.
    /// </summary>
    public class ParamUp : StatusParameter {
        public ParamUp( Transform p, ActionPlayer.DevParam.StatusUpLimit lim, string id ) 
        : base(p){
            limit = lim;
            // The array size must cover every StatusUp value cast to an index, and the text cycle
            // wraps at the same count.
            num = 22;
            param = new List<UpParam>[num];
            for ( int i = 0; i < num; i++ ) {
                param[i] = new List<UpParam>();
                // Starts every multiplier at its base value; t defaults to -1, so no text update
                // runs during construction.
                recalc( i );
            }
            user_id = id;
            num_text_id = 22;
        }

        public bool no_damage { get { return nodamage; } }
        public float PAtk { get { return patk; } }
        public float MAtk { get { return matk; } }
        public float PDef { get { return pdef; } }
        public float MDef { get { return mdef; } }
        public float Skill { get { return skill; } }
        public float Critical { get { return critical; } }
        public float AtkSp { get { return atksp; } }
        public float StiffRate { get { return stiff_rate; } }
        public float StiffTime { get { return stiff_time; } }
        public float HprAtk { get { return hpratk; } }
        public float Item { get { return item; } }
        public float Soul { get { return soul; } }
        public bool TCancel { get { return tcancel; } }
        public bool Expansion { get { return expansion; } }
        
        /// <summary>
        /// True while at least one unexpired entry of that kind is queued.
        /// </summary>
        public bool isActive( StatusUp s ) {
            int i = param[(int)s].Count;
            return i > 0;
        }

        /// <summary>
        /// Entries whose absolute expiry has passed are collected first and removed afterwards, so
        /// the list is not changed while it is being indexed; only lists that lost an entry trigger
        /// a rebuild.
        /// </summary>
        public override void update( float t ) {
            for ( int i = 0; i < num; i++ ) {
                List<UpParam> l = param[i];
                List<UpParam> rem = new List<UpParam>();
                for ( int j = 0; j < l.Count; j++ ) {
                    UpParam p = l[j];
                    if ( p.time < t ) {
                        // The loop sound is stopped once per expired entry, even if other buffs
                        // are still active.
                        ActionSoundPlayer.get().StopLoop("act_power_up01_lp");
                        rem.Add(p);
                    }
                }
                if ( rem.Count > 0 ) {
                    for ( int j = 0; j < rem.Count; j++ ) {
                        l.Remove(rem[j]);
                    }
                    recalc( i , t);
                }
            }

            // text_id stays -1 until the first rebuild called with a positive time, so text
            // cycling starts with the first buff.
            if ( text_id >= 0 && t > text_time ) {
                updateText(t);
            }

            updateBlinkText();

            base.update( t );
        }

        private int text_id = -1;
        private int blink_idx = -1;
        /// <summary>
        /// Runs on frame time rather than the shared clock: once per second it moves to the next
        /// active StatusUp and pushes its value to Action2D, or -1 when nothing is active.
        /// </summary>
        private void updateBlinkText() {
            blink_timer-=Time.deltaTime;
            if ( blink_timer > 0 ) return;
            blink_timer = 1;//ブリンク間隔1秒

            blink_idx++;

            //対象スキルを探そうか
            List<int> list = new List<int>();
            // The active set is rebuilt each tick, so blink_idx modulo its size keeps cycling even
            // as buffs expire.
            for ( int i = 0; i < param.Length; i++ ) {
                if ( param[i].Count > 0 ) {
                    list.Add(i);
                }
            }
            if ( list.Count == 0 ) {
                Action2D.get().setPlayerStatusText(-1,user_id,0);
                return ;
            }
            
            int index = blink_idx % list.Count;
            StatusUp s = (StatusUp)list[index];
            List<UpParam> l = param[(int)s];
            // The display cap is the limit minus the base multiplier of 1, in percent; for example
            // limit.patk 2.0 gives 100, so entries of 0.6 and 0.7 show 100 instead of 130. Kinds
            // not listed keep a cap of 1000.
            float limit_v = 1000;
            switch( s ) {
                case StatusUp.All:
                case StatusUp.PhisicalAttack:
                case StatusUp.Attack:
                case StatusUp.ChargeOn:
                    limit_v = (this.limit.patk-1)*100;
                    break;
                case StatusUp.MagicalAttack:
                    limit_v = (this.limit.matk-1)*100;
                    break;
                case StatusUp.PhisicalDefence:
                case StatusUp.Defence:
                case StatusUp.SuperArmor:
                    limit_v = (this.limit.pdef-1)*100;
                    break;
                case StatusUp.MagicalDefence:
                    limit_v = (this.limit.mdef-1)*100;
                    break;
                case StatusUp.Skill:
                    limit_v = (this.limit.skill-1)*100;
                    break;
                case StatusUp.Critical:
                    // Critical has no base of 1, because its sum starts at 0, so its whole limit
                    // is the cap.
                    limit_v = this.limit.critical*100;
                    break;
                case StatusUp.AttackSpeed:
                    limit_v = (this.limit.atksp-1)*100;
                    break;
            }
            Dorbetor.Log.d("リミット "+limit_v);
            float value = 0;
            // Index 0 shows only its first entry and skips the cap; every other index shows the
            // capped sum.
            if(list[index] == 0){
                value = l[0].val*100;
            }else{
                foreach ( UpParam p in l ) {
                    value += p.val*100;
                }
                if ( value > limit_v ) value = limit_v;
            }
            Action2D.get().setPlayerStatusText((int)list[index],user_id,Mathf.RoundToInt(value));
        }

        float blink_timer = 0f;

        /// <summary>
        /// Scans forward from the current text_id, wrapping at num_text_id, for the next non-empty
        /// list; if none is found n stays 0.
        /// </summary>
        private void updateText(float t){
            int n = 0;
            int id = text_id;
            for ( int i = 0; i < num; i++ ) {
                id++;id%=num_text_id;
                List<UpParam> l = param[id];
                if ( l.Count > 0 ) {
                    n = id;
                    break;
                }
            }

            // The blink display is refreshed at once only when the chosen index changes.
            if ( n != text_id ) {
                text_id = n;
                updateBlinkText();
            }
            // Rescans again 0.8 seconds later on the shared clock.
            text_time = t + 0.8f;
        }
        private float text_time;


        /// <summary>
        /// Removes every stacked entry of that kind at once, rebuilds the values and resets the
        /// base parameter state.
        /// </summary>
        public void cancel( StatusUp s ) {
            int i = (int)s;
            param[i].Clear();
            recalc(i, ActionMain.Time_realtimeSinceStartup);
            base.reset();
        }

        //リスト内容でパラメータ再計算
        private float getValue( int i, float bs = 0 ) {
            // Adds all queued val entries to bs; an empty list returns bs unchanged.
            float v = bs;
            List<UpParam> l = param[i];
            if ( l != null ) {
                for ( int j = 0; j < l.Count; j++ ) {
                    UpParam p = l[j];
                    v += p.val;
                }
            }
            return v;
        }


        //指定idの情報を改めて計算
        private void recalc( int i , float t = -1) {
            StatusUp s = (StatusUp)i;
            // Every multiplier is rebuilt from scratch across all lists whatever index changed,
            // starting from 1 (critical from 0), so removed entries leave no trace.
            patk = matk = pdef = mdef = skill = atksp = hpratk = item = soul = 1;
            critical = 0;
            for ( i = 0; i < num; i++ ) {
                List<UpParam> l = param[i];
                if ( l == null ) continue;
                StatusUp s2 = (StatusUp)i;
                if ( s2 == StatusUp.StiffAttack ) {
                    //チャージヒット倍率計算
                    float v = getValue(i);
                    // stiff_rate is the summed val, capped at limit.stiff_rate, and stiff_time is
                    // the largest val2 among the entries, 0 when none.
                    float c = 0;
                    for ( int j = 0; j < l.Count; j++ ) {
                        UpParam p = l[j];
                        c = c > p.val2 ? c : p.val2;
                    }
                    stiff_rate = v > limit.stiff_rate ? limit.stiff_rate : v;
                    stiff_time = c;
                } else if ( s2 == StatusUp.NoDamage ) {
                    nodamage = l.Count > 0;
                } else if ( s2 == ARPG.Action.Define.StatusUp.TroubleCancel ) {
                    tcancel = l.Count > 0;
                } else if ( s2 == ARPG.Action.Define.StatusUp.Expansion ) {
                    expansion = l.Count > 0;
                } else {
                    float v = getValue(i);
                    // Attack and Defence sums are scaled by one plus the sums at indices 20 and
                    // 21; for example an Attack sum of 0.2 with 0.5 at index 20 adds 0.3 to patk
                    // and matk.
                    if ( s2 == StatusUp.Attack ) {
                        v = v * ( 1.0f + getValue(20) );
                    } else if ( s2 == StatusUp.Defence ) {
                        v = v * ( 1.0f + getValue(21) );
                    }

                    // ChargeOn and SuperArmor are scaled the same way by indices 13 and 14.
                    if ( s2 == StatusUp.ChargeOn ) {
                        v = v * ( 1.0f + getValue(13) );
                    } else if ( s2 == StatusUp.SuperArmor ) {
                        v = v * ( 1.0f + getValue(14) );
                    }

                    switch( s2 ) {
                        case StatusUp.All:patk += v;matk += v;pdef += v;mdef += v;break;
                        case StatusUp.PhisicalAttack:patk += v;break;
                        case StatusUp.MagicalAttack:matk += v;break;
                        case StatusUp.PhisicalDefence:pdef += v;break;
                        case StatusUp.MagicalDefence:mdef += v;break;
                        case StatusUp.Attack:case StatusUp.ChargeOn:patk += v;matk += v;break;
                        case StatusUp.Defence:case StatusUp.SuperArmor:pdef += v;mdef += v;break;
                        case StatusUp.Skill:skill += v;break;
                        case StatusUp.Critical:critical += v;break;
                        case StatusUp.AttackSpeed:atksp += v;break;
                        case StatusUp.HpRecoverAttack:hpratk += v;break;
                        case StatusUp.Item:item += v;break;
                        case StatusUp.Soul:soul += v;break;
                    }
                }
            }

            // Caps are applied after all lists are summed; stiff_rate, hpratk, item and soul are
            // not capped here.
            patk = Mathf.Min(limit.patk, patk);
            matk = Mathf.Min(limit.matk, matk);
            pdef = Mathf.Min(limit.pdef, pdef);
            mdef = Mathf.Min(limit.mdef, mdef);
            skill = Mathf.Min(limit.skill, skill);
            critical = Mathf.Min(limit.critical, critical);
            atksp = Mathf.Min(limit.atksp, atksp);
            
            // Only a real timestamp refreshes the text, so the constructor's rebuilds never touch
            // the display.
            if ( t > 0 ) updateText(t);
        }

        /// <summary>
        /// The percentage d becomes a fraction; for example 30 is stored as 0.3 and adds 0.3 to the
        /// matching multiplier.
        /// </summary>
        public void set( StatusUp s, float t, float d, float d2 ) {
            int se = 470;
            d /= 100;
            switch ( s ) {
                case StatusUp.NoDamage:se = 181;break;
                // StiffAttack stores the complement instead, so 30 becomes 0.7.
                case StatusUp.StiffAttack:d = 1.0f - d;break;
            }
            int i = (int)s;
            param[i].Add( new UpParam(t, d, d2) );
            recalc( i,t );

            // Index 0 is still queued and rebuilt but does not call the base set.
            if ( i > 0 ) set(t, se);
        }

        private bool nodamage = false;

        private float patk;
        private float matk;
        private float pdef;
        private float mdef;
        private float skill;
        private float critical;
        private float atksp;
        private float stiff_rate;
        private float stiff_time;
        private float hpratk;
        private float item;
        private float soul;
        private bool tcancel;
        private bool expansion;

        private class UpParam {
            public readonly float time;
            public readonly float val, val2;
            public UpParam( float t, float v, float v2 ) {
                // Expiry is absolute, the given duration plus the current shared time, which is
                // what update compares against; each new entry starts the loop sound.
                time = t + ActionMain.Time_realtimeSinceStartup;
                val = v;
                val2 = v2;
                ActionSoundPlayer.get().PlayLoop("act_power_up01_lp");
            }
        };

        private int num,num_text_id;
        private List<UpParam>[] param;
        private ActionPlayer.DevParam.StatusUpLimit limit;
        private string user_id;
    }

    /// <summary>
    /// Holds at most one trouble at a time and reports each cleared trouble through the callback
    /// given at construction.
    /// </summary>
    public class ParamDown : StatusParameter {
        public delegate void ResetCallback( StatusTrouble st );

        public ParamDown( Transform p, ResetCallback c ) : base(p) {
            callback = c;
        }

        public float Poison { get { return poison; } }
        public bool  Stiff { get { return stiff; } }
        public float PDef { get { return pdef; } }
        public float MDef { get { return mdef; } }
        public bool Angry { get { return angry; } }
        public bool Confuse { get { return confuse; } }
        public StatusTrouble Status { get { return status; } }

        /// <summary>
        /// The previous status is captured before clearing, so the callback receives the trouble
        /// that just ended and is skipped when none was set.
        /// </summary>
        public override void reset() {
            base.reset();
            StatusTrouble s = status;
            status = StatusTrouble.None;
            poison = 0;
            stiff = false;
            pdef = mdef = 1;
            angry = false;
            confuse = false;

            if ( s != StatusTrouble.None ) callback( s );
        }

        public void set( StatusTrouble s, float t, float d = 0 ) {
            // Resetting first clears the flags of any earlier trouble and fires its callback
            // before the new one applies.
            reset();
            int se = 160;
            switch ( s ) {
                case StatusTrouble.Poison:
                    poison = d;
                    se = 306;
                    break;
                case StatusTrouble.Stiff:
                    stiff = true;
                    se = 305;
                    break;
                case StatusTrouble.Stiff2:
                case StatusTrouble.Stiff3:
                    stiff = true;
                    se = 10001;
                    break;
                case StatusTrouble.StiffFire:
                    stiff = true;
                    se = 10805;
                    break;
                case StatusTrouble.StiffWater:
                    stiff = true;
                    se = 10803;
                    break;
                case StatusTrouble.StiffWind:
                    stiff = true;
                    se = 10802;
                    break;
                case StatusTrouble.StiffDark:
                    stiff = true;
                    se = 10801;
                    break;
                case StatusTrouble.StiffHoly:
                    stiff = true;
                    se = 10804;
                    break;
                case StatusTrouble.P_Weak:
                    // Unlike buffs, d is used as given, with no division by 100, and replaces both
                    // defence multipliers.
                    pdef = d;mdef = d;
                    se = 307;
                    break;
                case StatusTrouble.P_Angry:
                    angry = true;
                    se = 308;
                    break;
                case StatusTrouble.P_Confuse:
                    confuse = true;
                    se = 309;
                    break;
            }
            // The status is recorded even for kinds that no case handles, which keep the default
            // sound id of 160.
            status = s;
            base.set( t,se );
        }

        ResetCallback callback;
        private StatusTrouble status;
        private float poison;
        private bool  stiff;
        private float pdef,mdef;
        private bool angry;
        private bool confuse;
    }
}

}
