/*
 * Loads four enemy data assets (parameters, attacks, models and effects) from Unity Resources on
 * first access and turns their rows into runtime SSv structures. Each asset property caches its
 * loaded object in a private static field. Each dictionary is filled once, the first time it is
 * read while empty, keyed by row id or, for models, by name. getSSvEnemy finds a parameter row by
 * id, resolves its model by name and maps Japanese label strings to integer codes. The attack and
 * effect tables are filled through getAttackParam and getEffectParam, which read the private asset
 * fields, so the matching public asset property must be read before either is called directly.
 */
using System.Collections.Generic;
using ARPG;
using ARPG.Action.Enemy;

namespace ARPG
{
  namespace Action
  {
    public class EnemyDebugTblScript
    {
      /// <summary>
      /// Parameter rows keyed by their id column. An empty count means the table is not built yet,
      /// so a zero-row asset is rescanned on every read.
      /// </summary>
      public static Dictionary<int,Entity_EnemyParamSetting.Param> m_ParamTbl = new Dictionary<int, Entity_EnemyParamSetting.Param>();
      public static Dictionary<int,Entity_EnemyParamSetting.Param> mParamTbl
      {
        get
        {  
          if(m_ParamTbl.Count == 0)
          {
            for(int i=0; m_EnemyParamSetting.param.Count>i; i++)
            {
              Entity_EnemyParamSetting.Param param = new Entity_EnemyParamSetting.Param();
              param = m_EnemyParamSetting.param[i];
              // Dictionary.Add throws on a duplicate id. The table then already holds some rows,
              // so later reads skip the build and return that partial table.
              m_ParamTbl.Add(param.id, param);
            }
          }
          return m_ParamTbl;
        }
      }

      private static Entity_EnemyParamSetting m_Entity_EnemyParamSetting=null;
      public static Entity_EnemyParamSetting m_EnemyParamSetting
      {
        get
        {
          if(m_Entity_EnemyParamSetting==null) {
            // Resources.Load returns null when no asset exists at the path. The load is then
            // retried on the next read, and callers touching .param throw NullReferenceException.
            m_Entity_EnemyParamSetting = UnityEngine.Resources.Load<Entity_EnemyParamSetting>("ExcelData/EnemyParamSetting");
          }
          return m_Entity_EnemyParamSetting;
        }
      }

			/// <summary>
			/// getParam indexes by list position, while getParam4Dic looks up the id column. With
			/// rows whose ids are 10 and 11, getParam(0) and getParam4Dic(10) return the same row,
			/// and getParam4Dic(0) throws KeyNotFoundException.
			/// </summary>
			public static Entity_EnemyParamSetting.Param getParam(int id){return m_EnemyParamSetting.param[id];}
			public static Entity_EnemyParamSetting.Param getParam4Dic(int id){return mParamTbl[id];}

      // 文字列格納
      private static string isErrStr = string.Empty;

      public static bool isSSvEnemyContains(int _id)
      {
      bool ret = false;
      return ret;
			}

			// ワーク（戦闘用QUEST）からID指定して設定セットアップ
			public static SSvEnemy getSSvEnemy(int id)
			{
			    SSvEnemy ret = new SSvEnemy();

					// Throws KeyNotFoundException when no row has this id.
					Entity_EnemyParamSetting.Param param = getParam4Dic(id);

					ret.id=param.id;
					// The data column holds a model name, resolved through the name-keyed model
					// table. An unknown name throws KeyNotFoundException.
					ret.data = m_ModelTbl[param.data].model;
					ret.attr = (int)CardData.getAttr(param.attr);
					ret.scale = param.scale;
					// Label-to-code lookup, for example "逃げ" gives 1. An unknown label leaves ai
					// at its default and is stored in isErrStr.
					Dictionary<string, int> data_1 = new Dictionary<string, int>(){ { "追尾", 0 }, { "逃げ", 1 }, { "ランダム", 2 }, { "無動作", 3 }, { "一定距離", 4 }, { "追尾＋旋回", 5}, { "飛行", 6} };
					if (data_1.ContainsKey(param.ai) == true) ret.ai = data_1[param.ai]; else isErrStr = param.ai;
					
					ret.attack_select = param.attack_select;
					ret.hp = param.hp;
					ret.move = param.move;
					ret.turn = param.turn;
					ret.distance = param.distance;
					ret.start_dist = param.start_dist;
					// The codes combine bits: 標準 is 7 = 1+2+4, 遠隔攻撃のみ is 6 = 2+4, 標準（杖除く） is 3 =
					// 1+2, and ガード is 15, which adds 8.
					Dictionary<string, int> data_2 = new Dictionary<string, int>(){ { "よろけない", 0 }, { "近接攻撃のみ", 1 }, { "遠隔攻撃のみ",6 }, { "標準", 7 }, { "ガード", 15 }, { "標準（杖除く）", 3 }, { "遠隔攻撃（杖除く）", 2 } };
					if (data_2.ContainsKey(param.yoroke) == true) ret.yoroke = data_2[param.yoroke]; else isErrStr = param.yoroke;
					
					ret.down_damage = param.down_damage;
					ret.down_time = param.down_time;
					ret.damage_time = param.damage_time;
					ret.counter = param.counter;
					ret.guard_lv = param.guard_lv;
					ret.fire_lv = param.fire_lv;
					ret.anim_walk = param.anim_walk;
					ret.anim_guard = param.anim_guard;
					ret.anim_damaged = param.anim_damage;
					ret.anim_dead = param.anim_dead;
					// The collider size is assembled from three separate columns into a new
					// SSvVec3.
					ret.collider_size = new SSvVec3();
					ret.collider_size.x = param.collider_size_x;
					ret.collider_size.y = param.collider_size_y;
					ret.collider_size.z = param.collider_size_z;
					ret.collider_center_z = param.collider_center_z;
					ret.model_offset_y = param.model_offset_y;
					ret.def = param.def;
					ret.mdef = param.mdef;
					ret.def_sword = param.def_sword;
					ret.def_hammer = param.def_hammer;
					ret.def_stick = param.def_stick;
					ret.shield = param.shield;
					ret.mshield = param.mshield;
					ret.attw = (int)CardData.getAttr(param.attw);
					ret.atts = (int)CardData.getAttr(param.atts);
					ret.attnc = param.attnc;
					ret.attwc = param.attwc;
					ret.attsc = param.attsc;

					ret.stiff_rate = param.stiff_rate;
					ret.stiff_time = param.stiff_time;
					ret.poison_rate = param.poison_rate;
					ret.poison_time = param.poison_time;		
					Dictionary<string, int> data_3 = new Dictionary<string, int>(){ { "ノーマル", 0 }, { "中ボス", 1 }, { "大ボス", 2 }, { "レア", 3 }, { "ボスパーツ", 4 } };
					if (data_3.ContainsKey(param.boss) == true) ret.boss = data_3[param.boss]; else isErrStr = param.boss;
					ret.wander = param.wander;
					ret.find_angle = param.find_angle;	
					ret.miss_time = param.miss_time;
					ret.counter_prob = param.counter_prob;
					ret.anim_idle = param.anim_idle;
					ret.anim_find = param.anim_find;
					ret.anim_down = param.anim_down;
					ret.anim_stiff = param.anim_stiff;
					ret.hpb_vpos = param.hpb_vpos;
					ret.skill_down_rate = param.skill_down_rate;
					ret.move_anim_distance = param.move_anim_distance;

					// __ai receives the row id rather than the ai label. __de and command take the
					// down_effect and extention_word00 columns.
					ret.__ai = param.id;
					ret.__de = param.down_effect;
					ret.command = param.extention_word00;		
	
					return ret;
			}



//--------
      private static Dictionary<int, SSvEnemyAttack> mAttackParamTbl = new Dictionary<int, SSvEnemyAttack>();
      public static Dictionary<int, SSvEnemyAttack> m_AttackAttackTbl
      {
        get
        {  
          // Reading m_EnemyAttackSetting in the loop condition loads the attack asset before
          // getAttackParam reads its private field.
          if(mAttackParamTbl.Count == 0)
          {
            for(int i=0; m_EnemyAttackSetting.param.Count>i; i++)
            {
              SSvEnemyAttack data = new SSvEnemyAttack();
              // i is a list position, and getAttackParam indexes by position. The dictionary key
              // is the converted row's id, so duplicate ids throw as in the parameter table.
              data = getAttackParam(i);
				      mAttackParamTbl.Add(data.id, data);
            }
          }
          return mAttackParamTbl;
        }
      }
      public static bool isSSvEnemyAttackContains(int _id)
      {
        bool ret = false;
        // Negative ids are rejected before the lookup. Reading the table builds it on first use.
        if (_id >= 0 && m_AttackAttackTbl.ContainsKey(_id))
        {
          ret = true;
        }
        return ret;
      }
//---------

      private static Entity_EnemyAttackSetting m_Entity_EnemyAttackSetting=null;
      public static Entity_EnemyAttackSetting m_EnemyAttackSetting
      {
        get
        {

          if(m_Entity_EnemyAttackSetting==null) {
            m_Entity_EnemyAttackSetting = UnityEngine.Resources.Load<Entity_EnemyAttackSetting>("ExcelData/EnemyAttackSetting");
          }
          return m_Entity_EnemyAttackSetting;

        }
      }
			public static SSvEnemyAttack getAttackParam(int id)
			{
					// Reads the private field, so this throws NullReferenceException if
					// m_EnemyAttackSetting has never been read. id is a list position, not the id
					// column.
					Entity_EnemyAttackSetting.Param param = m_Entity_EnemyAttackSetting.param[id];
					SSvEnemyAttack ret = new SSvEnemyAttack();

					ret.id=param.id;

					ret.style=param.style;
					ret.next_id=param.next_id;
					ret.hp=param.hp;
					  // The numbers combine bits: 全体 is 7 = 1+2+4, the （半） labels add 8 (15, 11,
					  // 10), and the コリジョンなし labels add 16 (23, 19, 18, 21).
					  Dictionary<string, int> data = new Dictionary<string, int>(){ { "通常", 0 }, { "全体", 7 }, { "予備動作＋攻撃中", 3 }, { "攻撃中のみ", 2 }, { "（半）全体", 15 }, { "（半）予備動作＋攻撃中", 11 }, { "（半）攻撃中のみ", 10 },{"コリジョンなし（全体）",23},{"コリジョンなし（予備動作＋攻撃中）",19},{"コリジョンなし（攻撃中のみ）",18},{"コリジョンなし（予備動作＋硬直）",21},{"予備動作のみ",1}};
					  if (data.ContainsKey(param.nocoli) == true) ret.nocoli = data[param.nocoli]; else isErrStr = param.nocoli;
					ret.anime=param.anime;
					ret.pre_anim=param.pre_anim;
					ret.pre_time=param.pre_time;
					ret.stiff_anim=param.stiff_anim;
					ret.stiff_time=param.stiff_time;
					// The time column is comma-separated, for example "0.2,0.5" gives {0.2f,
					// 0.5f}. float.Parse uses the current culture and throws FormatException on a
					// bad token.
					string[] tmp = EnemyParamList.splitWord(param.time, ",");
					ret.time = new float[tmp.Length];
					for(int i=0; i<tmp.Length; i++) ret.time[i] = float.Parse(tmp[i]);

					// Parsed the same way as time. The two arrays are sized independently from
					// their own columns.
					string[] tmp2 = EnemyParamList.splitWord(param.collision, ",");
					ret.collision = new int[tmp2.Length];
					for(int i=0; i<tmp2.Length; i++) ret.collision[i] = int.Parse(tmp2[i]);

					ret.interval=param.interval;
					ret.distance=param.distance;
					ret.dist_near=param.dist_near;
					ret.power=param.power;
					ret.mpower=param.mpower;
					Dictionary<string, int> data2 = new Dictionary<string, int>(){ { "なし", 0 }, { "毒", 1 }, { "麻痺", 2 }, { "虚弱", 3 }, { "怒り", 4 }, { "混乱", 5 }};
					if (data2.ContainsKey(param.status) == true) ret.status = data2[param.status]; else isErrStr = param.status;
					ret.stat_rate=param.stat_rate;
					// The codes fall into groups: 5 and 11 for the old labels, 256 and 257, and
					// 512 through 526 for the rest.
					Dictionary<string, int> data3 = new Dictionary<string, int>(){ { "通常", 0 }, { "突進（旧・使用しない）", 5 }, { "飛び掛かり（旧・使用しない）", 11 }, { "コリジョン変化", 257 }, { "シーケンシャル", 256 }, { "直進", 512 }, { "撤退", 513 }, { "横移動", 514 }, { "ワープ", 515 }, { "旋回", 516 }, { "ターゲット旋回", 517 }, { "ターゲット旋回２", 518 }, { "突進", 519 }, { "飛び掛かり", 520 }, { "ジェネレート", 521 }, { "消失", 522}, { "上昇", 523}, { "下降攻撃", 524}, { "下降", 525 }, { "回復", 526 } };
					if (data3.ContainsKey(param.type) == true) ret.type = data3[param.type]; else isErrStr = param.type;
					ret.attribute = (int)CardData.getAttr(param.attribute);
					// Five effect slots in fixed order: 0 bullet, 1 main, 2 pre-action, 3
					// post-action, 4 bullet explosion. Slots 0 and 4 have zero delay, and slot 4
					// has an empty origin.
					ret.__effect = new SSvEnemyAttackEffect[5];
					ret.__effect[0] = new SSvEnemyAttackEffect();
					ret.__effect[0].origin = param.bullet_origin;
					ret.__effect[0].delay = 0.0f;
					ret.__effect[0].__e = param.bullet_e;
					ret.__effect[1] = new SSvEnemyAttackEffect();
					ret.__effect[1].origin = param.main_origin;
					ret.__effect[1].delay = param.main_delay;
					ret.__effect[1].__e = param.main_e;
					ret.__effect[2] = new SSvEnemyAttackEffect();
					ret.__effect[2].origin = param.pre_origin;
					ret.__effect[2].delay = param.pre_delay;
					ret.__effect[2].__e = param.pre_e;
					ret.__effect[3] = new SSvEnemyAttackEffect();
					ret.__effect[3].origin = param.post_origin;
					ret.__effect[3].delay = param.post_delay;
					ret.__effect[3].__e = param.post_e;
					ret.__effect[4] = new SSvEnemyAttackEffect();//爆発のため
					ret.__effect[4].origin = "";
					ret.__effect[4].delay = 0.0f;
					ret.__effect[4].__e = param.bullet_exp;
					ret.b_speed = param.b_speed;
					ret.b_homing = param.b_homing;
					ret.b_vy = param.b_vy;
					ret.b_ay = param.b_ay;
					ret.b_num = param.b_num;
					ret.b_ang = param.b_ang;
					ret.__g=param.__g;
					// Set to 0 for every row, independent of the asset.
					ret.penetrable = 0;
					return ret;
			}
			//-------


      private static Dictionary<string, Entity_EnemyModelSetting.Param> mModelTbl = new Dictionary<string, Entity_EnemyModelSetting.Param>();
      public static Dictionary<string, Entity_EnemyModelSetting.Param> m_ModelTbl
      {
        get
        {  
          // Model rows keyed by name. A duplicate name throws and leaves the table partially
          // filled.
          if(mModelTbl.Count == 0)
          {
              for(int i=0; m_EnemyModelSetting.param.Count>i; i++)
              {
                Entity_EnemyModelSetting.Param p = new Entity_EnemyModelSetting.Param();
                p = m_EnemyModelSetting.param[i];
                mModelTbl.Add(p.name,p);
              }
          }
          return mModelTbl;
        }
      }

      private static Entity_EnemyModelSetting m_Entity_EnemyModelSetting = null;
      public static Entity_EnemyModelSetting m_EnemyModelSetting
      {
        get
        {
          if(m_Entity_EnemyModelSetting==null) {
            m_Entity_EnemyModelSetting = UnityEngine.Resources.Load<Entity_EnemyModelSetting>("ExcelData/EnemyModelSetting");
          }
          return m_Entity_EnemyModelSetting;
        }
      }


      ////////////////////////////////////////////////////////
      private static Dictionary<int,SSvEffectParam> mEffectParamTbl = new Dictionary<int,SSvEffectParam>();
      public static Dictionary<int,SSvEffectParam> m_EffectTbl
      {
        get
        {  
          // Same lazy fill; reading m_EnemyEffectSetting in the loop loads the asset before
          // getEffectParam uses the private field.
          if(mEffectParamTbl.Count == 0)
          {
            for(int i=0; m_EnemyEffectSetting.param.Count>i; i++)
            {
              SSvEffectParam data = new SSvEffectParam();
              data = getEffectParam(i);
              mEffectParamTbl.Add(data.id, data);
            }
          }
          return mEffectParamTbl;
        }
      }

      public static bool isSSvEffectContains(int _id)
      {
        bool ret = false;
        // Negative ids are rejected first. Reading m_EffectTbl builds the table on first use.
        if (_id >= 0 && m_EffectTbl.ContainsKey(_id))
        {
          ret = true;
        }
        return ret;
      }

			private static Entity_EnemyEffectSetting m_Entity_EnemyEffectSetting=null;
			public static Entity_EnemyEffectSetting m_EnemyEffectSetting
			{
				get
				{
				  if(m_Entity_EnemyEffectSetting==null) {
				    m_Entity_EnemyEffectSetting = UnityEngine.Resources.Load<Entity_EnemyEffectSetting>("ExcelData/EnemyEffectSetting");
				  }
				  return m_Entity_EnemyEffectSetting;
				}
			}
			public static SSvEffectParam getEffectParam(int id)
			{
					// Requires m_EnemyEffectSetting to have been read already, otherwise the
					// private field is null. id is a list position.
					Entity_EnemyEffectSetting.Param param = m_Entity_EnemyEffectSetting.param[id];
					SSvEffectParam ret = new SSvEffectParam();
					ret.id = param.id;
					ret.name = param.name;
					ret.file = param.file;
					ret.time = param.time;
					ret.se_id = param.se_id;
					ret.se_delay = param.se_delay;
					ret.script = param.script;
					// Codes run 0 to 9, then 11 to 14. An unknown label leaves type at its default
					// and is stored in isErrStr.
					Dictionary<string, int> data = new Dictionary<string, int>(){ { "なし",0 }, {"テキスト",1 }, {"操作説明",2 }, {"戦闘",3 }, {"敵攻撃",4 }, {"魔法",5 }, {"チュートリアル",6 }, {"その他",7 }, {"武器エフェクト",8 }, {"置物",9 }, {"剣霊演出",11 }, {"ADV",12 },{"カメラエフェクト",13 },{"BGM",14 }};
					if (data.ContainsKey(param.type) == true) ret.type = data[param.type]; else isErrStr = param.type;
					return ret;
			}


      //-------
    }
  }
}
