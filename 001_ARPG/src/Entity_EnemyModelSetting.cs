/*
 * A ScriptableObject asset holding the enemy model table as a serialized list of name and model
 * pairs.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 敵モデル表（Excel から作るシート。Resources/ExcelData/EnemyModelSetting）
/// </summary>
public class Entity_EnemyModelSetting : ScriptableObject
{
	public List<Param> param = new List<Param>();

	[System.Serializable]
	public class Param
	{
		public string name;
		public string model;
	}
}
