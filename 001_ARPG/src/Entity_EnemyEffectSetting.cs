/*
 * A ScriptableObject asset holding the enemy effect table as a serialized list of rows, each with
 * id, name, file, time, sound and script columns.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 敵エフェクト表（Excel から作るシート。Resources/ExcelData/EnemyEffectSetting）
/// </summary>
public class Entity_EnemyEffectSetting : ScriptableObject
{
	public List<Param> param = new List<Param>();

	[System.Serializable]
	public class Param
	{
		public int id;
		public string name;
		public string file;
		public float time;
		public int se_id;
		public float se_delay;
		public string script;
		public string type;
	}
}
