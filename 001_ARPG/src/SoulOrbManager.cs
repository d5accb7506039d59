/*
 * Builds a new child object named after the orb number, two units above the parent. It adds a
 * SoulOrbBase that holds orb, level and mine, and returns that component.
 */
using UnityEngine;

/// <summary>
/// 紋章（ソウルオーブ）を作る
/// </summary>
public class SoulOrbManager
{
	/// <summary>parent の下に紋章 orb（レベル lv）を付ける</summary>
	public static SoulOrbBase Create(Transform parent, int orb, int lv, bool menu, bool mine, int gender, GameObject weapon)
	{
		GameObject o = new GameObject(string.Format("SoulOrb{0}", orb));
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3(0, 2.0f, 0);
		SoulOrbBase b = o.AddComponent<SoulOrbBase>();
		b.orb = orb;
		b.level = lv;
		b.mine = mine;
		return b;
	}
}
