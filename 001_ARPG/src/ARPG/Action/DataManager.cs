/*
 * Holds the skill and effect tables as id-keyed dictionaries in one lazily created shared
 * instance, caches effect prefabs loaded from Resources, and spawns effects. get() loads both
 * tables on its first call. getEffectPrefab works out a prefab file name from the effect table and
 * caches the result. The PlayEffect overloads all lead to PlayLoadedEffect, which instantiates the
 * prefab, parents it if asked, schedules its destruction, plays the sound and passes the new
 * object to the callback.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

namespace ARPG.Action
{
	/// <summary>
	/// 戦闘データ（スキル・エフェクト表）とエフェクトの読み込み・再生
	/// </summary>
	public class DataManager
	{
		public delegate void Callback(GameObject obj, GameObject prefab);

		static DataManager instance;

		Dictionary<int, MagicParam> magic = new Dictionary<int, MagicParam>();
		Dictionary<int, EffectParam> effect = new Dictionary<int, EffectParam>();
		Dictionary<int, GameObject> prefab = new Dictionary<int, GameObject>();

		public static DataManager get()
		{
			if (instance == null)
			{
				instance = new DataManager();
				instance.loadTable("Data/skill", instance.magic);
				instance.loadTable("Data/effect", instance.effect);
			}
			return instance;
		}

		/// <summary>タブ区切りの表（1行目が項目名、1列目が id）を読む</summary>
		void loadTable<T>(string path, Dictionary<int, T> tbl) where T : new()
		{
			TextAsset text = Resources.Load<TextAsset>(path);
			if (text == null || string.IsNullOrEmpty(text.text))
			{
				return;
			}
			// Carriage returns are stripped so Windows line endings don't stay inside the last
			// column of each row.
			string[] lines = text.text.Replace("\r", "").Split('\n');
			string[] names = lines[0].Split('\t');
			for (int i = 1; i < lines.Length; i++)
			{
				if (lines[i].Length == 0)
				{
					continue;
				}
				string[] cols = lines[i].Split('\t');
				T d = new T();
				for (int j = 0; j < names.Length && j < cols.Length; j++)
				{
					// Each header name must match a public field of T; the column text is
					// converted to that field's type with invariant culture, so decimals always
					// use a dot.
					FieldInfo f = typeof(T).GetField(names[j]);
					f.SetValue(d, System.Convert.ChangeType(cols[j], f.FieldType, CultureInfo.InvariantCulture));
				}
				// The first column is the key, and a later row with the same id overwrites the
				// earlier one.
				tbl[int.Parse(cols[0])] = d;
			}
		}

		public MagicParam Magic(int id)
		{
			MagicParam mp;
			magic.TryGetValue(id, out mp);
			return mp;
		}

		public EffectParam getEffectParam(int id)
		{
			EffectParam ep;
			effect.TryGetValue(id, out ep);
			return ep;
		}

		public GameObject getEffectPrefab(int id)
		{
			GameObject o;
			// A missing entry, a cached failed load or a destroyed prefab each trigger a fresh
			// load.
			if (!prefab.TryGetValue(id, out o) || o == null)
			{
				EffectParam ep = getEffectParam(id);
				// Without a file name in the table, the name falls back to eff_ plus the id; for
				// example, id 42 loads Effect/eff_42.
				string file = (ep != null && !string.IsNullOrEmpty(ep.file)) ? ep.file : "eff_" + id;
				o = Resources.Load<GameObject>("Effect/" + file);
				if (o != null && ep != null && !string.IsNullOrEmpty(ep.script) && o.GetComponent(ep.script) == null)
				{
					// 表の script は prefab が持つコンポーネント
					o.AddComponent(System.Type.GetType(ep.script));
				}
				prefab[id] = o;
			}
			return o;
		}

		public void LoadEffect(int id, Callback cb = null)
		{
			if (getEffectParam(id) == null)
			{
				return;
			}
			GameObject pre = getEffectPrefab(id);
			if (cb != null)
			{
				// Nothing is instantiated here; the call only makes sure the prefab is cached and
				// passes it as the callback's second argument.
				cb(null, pre);
			}
		}

		public void PlayEffect(int id, Transform parent)
		{
			PlayEffect(id, parent, parent.position, parent.rotation, null, true);
		}

		public void PlayEffect(int id, Vector3 pos, Quaternion rot, Callback cb)
		{
			PlayEffect(id, null, pos, rot, cb, true);
		}

		public void PlayEffect(int id, Transform parent, Vector3 pos, Quaternion rot, Callback cb, bool destroy)
		{
			PlayLoadedEffect(id, parent, pos, rot, cb, destroy, -1f);
		}

		/// <summary>
		/// エフェクトを出す。destroy なら time 秒（負ならエフェクト表の持続時間）で消す
		/// </summary>
		public GameObject PlayLoadedEffect(int id, Transform parent, Vector3 pos, Quaternion rot, Callback cb, bool destroy, float time)
		{
			GameObject pre = getEffectPrefab(id);
			if (pre == null)
			{
				return null;
			}
			GameObject o = (GameObject)Object.Instantiate(pre, pos, rot);
			if (parent != null)
			{
				o.transform.parent = parent;
			}
			EffectParam ep = getEffectParam(id);
			// A negative time means the table's duration is used: time -1 with ep.time 3 destroys
			// the object after 3 seconds, while a result of 0 or less keeps it alive.
			if (time < 0 && ep != null)
			{
				time = ep.time;
			}
			if (destroy && time > 0)
			{
				Object.Destroy(o, time);
			}
			if (ep != null && ep.se_id >= 0)
			{
				PlaySE(ep.se_id, ep.se_delay);
			}
			if (cb != null)
			{
				cb(o, pre);
			}
			return o;
		}

		public void PlaySE(int id, float delay)
		{
			ActionSoundPlayer.get().Play(id, delay);
		}
	}
}
