/*
 * Groups optional extra settings for an enemy or enemy bullet, each left null when unused, plus a
 * shared random generator for spread positions. init resets the altitude, and update moves it
 * toward its target height each frame. makeSeed replaces the generator, so later getRandomRange
 * calls repeat the same sequence for the same seed.
 */
using System.Collections.Generic;
using UnityEngine;
using ARPG.Action.Define;

namespace ARPG.Action
{
	/// <summary>
	/// 敵・敵弾の拡張パラメータ（高度、魔法感知、ワープ範囲、弾の追尾・再生成など）
	/// </summary>
	public class EnemyParamList
	{
		/// <summary>飛行高度</summary>
		public class CAltitude
		{
			public float m_pos;
			public float m_height;
			public float m_speed = 1.0f;
		}

		/// <summary>生成範囲（中心と半径）</summary>
		public class createRange
		{
			public Vector3 m_position;
			public Vector3 m_range;
			public bool m_local;

			public bool isLocal()
			{
				return m_local;
			}
		}

		/// <summary>魔法感知距離</summary>
		public class CMagicSensing
		{
			public float m_dist;
		}

		/// <summary>再生成</summary>
		public class CRestart
		{
			public float m_timer;
			public int m_totalRestart;
		}

		public CAltitude m_altitude;
		public CMagicSensing m_magicSensing;
		public createRange m_warp;
		public CRestart m_restart;

		public bool m_isUseParticleTimer;
		public float m_destroyTime;
		public ActionEnemy.TargetPlayerType m_horingMode = ActionEnemy.TargetPlayerType.Far;
		public float m_hormingStartTimer;
		public float m_hormingEndTimer;
		public List<StatusTrouble> m_hormingStatueTrouble;
		public bool m_isPlayerHitCheck;
		public bool m_isGroundCheck;
		public bool m_isLegacyHormingMode;
		public bool m_isCollisionCheckEver;

		public void init()
		{
			if (m_altitude != null)
			{
				m_altitude.m_pos = 0f;
			}
		}

		public void update()
		{
			if (m_altitude != null)
			{
				// MoveTowards never overshoots: with height 3 and speed 1, the position climbs 1
				// per second and stops at 3.
				m_altitude.m_pos = Mathf.MoveTowards(m_altitude.m_pos, m_altitude.m_height, m_altitude.m_speed * Time.deltaTime);
			}
		}

		/// <summary>
		/// The generator is static and shared, so calls from any enemy advance the same sequence.
		/// </summary>
		static System.Random s_random = new System.Random();

		/// <summary>区切り文字で分割（空白は除く）</summary>
		public static string[] splitWord(string word, string separator)
		{
			List<string> list = new List<string>();
			if (string.IsNullOrEmpty(word))
			{
				return list.ToArray();
			}
			// Splitting keeps empty pieces, and trimming then drops the blank ones: "a, ,b" split
			// on "," gives [a, b].
			foreach (string s in word.Split(new string[] { separator }, System.StringSplitOptions.None))
			{
				string t = s.Trim();
				if (t.Length > 0)
				{
					list.Add(t);
				}
			}
			return list.ToArray();
		}

		/// <summary>乱数の種を決める（通信先と同じ位置になるように）</summary>
		public static void makeSeed(int seed)
		{
			s_random = new System.Random(seed);
		}

		/// <summary>範囲内のランダムな位置（中心からのずれ）</summary>
		public static Vector3 getRandomRange(createRange p)
		{
			// Each axis is scaled by a value in [-1, 1), so the offset stays within ±m_range on
			// each axis. m_position and m_local are not applied here.
			return new Vector3(
				p.m_range.x * (float)(s_random.NextDouble() * 2.0 - 1.0),
				p.m_range.y * (float)(s_random.NextDouble() * 2.0 - 1.0),
				p.m_range.z * (float)(s_random.NextDouble() * 2.0 - 1.0));
		}
	}
}
