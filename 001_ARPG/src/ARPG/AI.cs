/*
 * Picks a movement target for one enemy each frame from a Type chosen at construction. update
 * stores the enemy's current position in Pos, runs m_mode.Proc, and returns whatever targetPos
 * holds afterwards, so a mode that does not write targetPos keeps the previous target. The player
 * Transform stays null until setPlayer is called, and until then the player-relative modes just
 * hold position. Altitude and magic-sensing settings are read live from the owning ActionEnemy's
 * parameter list each time they are used.
 */
using UnityEngine;
using System;
using ARPG.Action;
using ARPG.Action.Enemy;

namespace ARPG
{
  namespace Action
  {
    namespace Enemy
    {
      public class AI
      {
        ///<summary>AIのタイプ</summary>
        public enum Type
        {
          Chase,      // プレイヤーを追いかける
          Away,       // プレイヤーから逃げる
          Random,     // ランダムに移動する
          NoMove,     // 動かない
          Distance,   // プレイヤーとの距離を一定に保つ
          Circle,     // プレイヤーの周りを回る
          Fly,        // 飛ぶ
          MagicSensing,//!<魔法の輝きを感知したら動く
        }

        /// <summary>
        /// Fixed at construction; changeAI switches m_mode but getType keeps reporting this value.
        /// </summary>
        private readonly Type type;
        private Transform player;

        private Util.Mode<AI, Type> m_mode;

        private int m_localID = 0;

        private Vector3 Pos;
        private Vector3 targetPos;

        private float time;
        private float distance;     // Distance
        ActionEnemy m_ActionEnemy;

        /// <summary>
        /// AIの初期化
        /// </summary>
        public AI(Type _type,int _localID,ActionEnemy _enemy)
        {
          type = _type;
          player = null;
          // Seeds the Random timer with the current time, so Random picks its first offset on an
          // update after the clock has moved past construction.
          time = ActionMain.Time_realtimeSinceStartup;
          distance = 5.0f;
          m_localID = _localID;
          m_mode = new Util.Mode<AI, Type>(this);
          m_ActionEnemy = _enemy;
          changeAI(_type);
        }

        /// <summary>
        /// AIをもう一度初期化する 
        /// </summary>
        public void changeAI(Type _type)
        {
          m_mode.Set(_type);
        }
        public Type getType() { return type; }
        
        /// <summary>
        /// 更新
        /// </summary>
        public Vector3 update(Vector3 _pos)
        {
          Pos = _pos;
          m_mode.Proc();
          return targetPos;
        }
        
        //追跡
        void Chase_Init()
        {
          // Zeroes the altitude offset, which lives in the enemy's parameter list, so chasing
          // starts at the player's height.
          if (m_altitude != null)
          {
            m_altitude.m_pos = 0f;
          }
        }
        void Chase_Proc()
        {
          if (player == null)
          {
            targetPos = Pos;
            return;
          }
          targetPos = player.position;//追跡
          if (m_altitude != null)
          {
            // Raises the target by the altitude offset so an enemy can chase at a height above the
            // player.
            targetPos.y += m_altitude.m_pos;
          }
        }

        // 逃げる
        void Away_Proc()
        {
          if (player == null)
          {
            targetPos = Pos;
            return;
          }
          Vector3 pp = Pos - player.position;
          // Puts the target 10 units from the player on the side away from the enemy; an enemy at
          // (3,0,4) with the player at the origin gives direction (0.6,0,0.8) and target (6,0,8).
          targetPos = player.position + (pp.normalized * 10.0f);
        }

        // ランダム
        void Random_Proc()
        {
          float __time = ActionMain.Time_realtimeSinceStartup;
          // Only picks a new target once the deadline passes; between picks targetPos keeps the
          // last random point.
          if (__time > time)
          {
            // The X and Z offsets each fall between -5 and 5.
            Vector3 r = new Vector3(10.0f * UnityEngine.Random.value - 5.0f, Pos.y, 10.0f * UnityEngine.Random.value - 5.0f);
            targetPos = Pos + r;
            // The next pick comes 1 to 4 seconds later.
            time = __time + 1.0f + (UnityEngine.Random.value * 3.0f);
          }
        }

        // あーうんごー
        void NoMove_Proc()
        {
          targetPos = Pos;
        }

        // プレイヤーとの距離を一定に保つ
        void Distance_Proc()
        {
          if (player == null)
          {
            targetPos = Pos;
            return;
          }
          Vector3 pp = Pos - player.position;
          // Same placement as Away but at the distance field, which is 5 unless setDistance
          // changed it.
          targetPos = player.position + (pp.normalized * distance);
        }

        // プレイヤーの周りを回る
        void Circle_Proc()
        {
          // Circling reuses the chase target, altitude offset included.
          Chase_Proc();
        }
        public EnemyParamList.CAltitude m_altitude
        {
          get
          {
            return m_ActionEnemy.m_paramList.m_altitude;
          }
          set 
          {
            if (m_ActionEnemy.m_paramList.m_altitude != null)
            {
              m_ActionEnemy.m_paramList.m_altitude = value;
            }
          }
        }
        // とぶ
        void Fly_Proc()
        {
          Chase_Proc();//追跡
        }
    

        //魔法セレクト
        public float m_sensingDist
        {
          get
          {
              // Without magic-sensing parameters the range is 0, so only a bullet whose sphere
              // contains the player's position counts.
              if (m_ActionEnemy.m_paramList.m_magicSensing != null)
              {
                  return m_ActionEnemy.m_paramList.m_magicSensing.m_dist;
              }
              return 0;

          }
        }
        bool mIsSensing = false;
        void MagicSensing_Init()
        {
            mIsSensing = false;
        }



        void MagicSensing_Proc()
        {
          if (player == null)
          {
            targetPos = Pos;
            return;
          }
          
          // Moves exactly like Chase; sensing only sets a flag and does not change the target.
          targetPos = player.position;//追跡
          if (m_altitude != null)
          {
            targetPos.y += m_altitude.m_pos;
          }
          GameObject root = GameObject.Find("/Root");
          // Cleared on every pass so isSensing reports only the latest scan.
          mIsSensing = false;
          int childCount = root.transform.childCount;
          if (childCount > 0)
          {
              for (int i = 0; childCount>i; i++)
              {
                  GameObject target = root.transform.GetChild(i).gameObject;
                  if(target.activeSelf == false) continue;
                  ActionPlayerBullet playerCollider = target.GetComponent<ActionPlayerBullet>();
                  {
                      if (playerCollider != null)
                      {
                          SphereCollider sphereCollider = playerCollider.GetComponent<SphereCollider>();
                          if (sphereCollider != null)
                          {
                              Vector3 distance =   target.transform.position - player.position;
                              // Measures from the player to the bullet sphere's surface: a bullet
                              // 6 units away with radius 1 gives 5, which counts when
                              // m_sensingDist is above 5.
                              float distanceData = distance.magnitude - sphereCollider.radius;
                              if (m_sensingDist  > distanceData)
                              {
                                  mIsSensing = true;
                                  // One bullet in range is enough, so the scan stops here.
                                  break;
                              }
                              else
                              {
                                  Dorbetor.Log.d("counter");
                              }
                          }
                      }
                  }
              }
          }
        }
        public bool isSensing()
        {
            return mIsSensing;
        }
        public void setDistance(float _d)
        {
          distance = _d;
        }

        public void setPlayer(Transform _player)
        {
          player = _player;
        }
      }
    }
  }
}
