/*
 * A ScriptableObject asset holding the enemy parameter table as a serialized list, with one Param
 * row per entry. Each row has stats, defenses, animation names, collider size, status and AI
 * columns as public fields that Unity stores in the asset.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 敵パラメータ表（Excel から作るシート。Resources/ExcelData/EnemyParamSetting）
/// </summary>
public class Entity_EnemyParamSetting : ScriptableObject
{
	/// <summary>
	/// Rows keep the sheet's order, and no lookup by id happens here.
	/// </summary>
	public List<Param> param = new List<Param>();

	[System.Serializable]
	public class Param
	{
		public int id;
		public string data;
		public string attr;
		public float scale;
		public string ai;
		public int attack_select;
		public int hp;
		public float move;
		public float turn;
		public float distance;
		public float start_dist;
		public string yoroke;
		public int down_damage;
		public float down_time;
		public float damage_time;
		public float counter;
		public int guard_lv;
		public int fire_lv;
		public string anim_walk;
		public string anim_guard;
		public string anim_damage;
		public string anim_dead;
		public float collider_size_x;
		public float collider_size_y;
		public float collider_size_z;
		public float collider_center_z;
		public float model_offset_y;
		public int def;
		public int mdef;
		public float def_sword;
		public float def_hammer;
		public float def_stick;
		public float shield;
		public float mshield;
		public string attw;
		public string atts;
		public float attnc;
		public float attwc;
		public float attsc;
		public float stiff_rate;
		public float stiff_time;
		public float poison_rate;
		public float poison_time;
		public string boss;
		public float wander;
		public int find_angle;
		public float miss_time;
		public int counter_prob;
		public string anim_idle;
		public string anim_find;
		public string anim_down;
		public string anim_stiff;
		public float hpb_vpos;
		public float skill_down_rate;
		public float move_anim_distance;
		public int down_effect;
		public string extention_word00;
	}
}
