/*
 * A ScriptableObject asset holding the enemy attack table as a serialized list, with one Param per
 * row. Each row has timing, animation, damage, origin and bullet columns.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 敵攻撃表（Excel から作るシート。Resources/ExcelData/EnemyAttackSetting）
/// </summary>
public class Entity_EnemyAttackSetting : ScriptableObject
{
	/// <summary>
	/// Rows stay in sheet order, and no lookup by id happens here.
	/// </summary>
	public List<Param> param = new List<Param>();

	/// <summary>
	/// Unity serializes the public fields by name, so renaming one loses its stored values in
	/// existing assets.
	/// </summary>
	[System.Serializable]
	public class Param
	{
		public int id;
		public int style;
		public int next_id;
		public int hp;
		public string nocoli;
		public string anime;
		public string pre_anim;
		public float pre_time;
		public string stiff_anim;
		public float stiff_time;
		public string time;
		public string collision;
		public float interval;
		public float distance;
		public float dist_near;
		public int power;
		public int mpower;
		public string status;
		public int stat_rate;
		public string type;
		public string attribute;
		public string bullet_origin;
		public int bullet_e;
		public string main_origin;
		public float main_delay;
		public int main_e;
		public string pre_origin;
		public float pre_delay;
		public int pre_e;
		public string post_origin;
		public float post_delay;
		public int post_e;
		public int bullet_exp;
		public float b_speed;
		public float b_homing;
		public float b_vy;
		public float b_ay;
		public int b_num;
		public int b_ang;
		public int __g;
	}
}
