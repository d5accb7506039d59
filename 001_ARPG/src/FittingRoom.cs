/*
 * Creates a character GameObject with Animation and Renderer components, plus a weapon child
 * holding a trigger box collider with a rigidbody named ac0. It then attaches a Controller that
 * stores the user id and callback. Unity calls Controller.Start before the object's first update,
 * and Start hands the object to the callback with OK.
 */
using UnityEngine;

/// <summary>
/// 着せ替え：ユーザーの装備からキャラクターモデルを作る
/// </summary>
public class FittingRoom
{
	public enum ResMes
	{
		OK,
		Error,
	}

	public delegate void Callback(ResMes res, GameObject obj);

	/// <summary>作ったモデルの情報（性別、紋章）。モデルができたら（次のフレーム）呼び出し先に渡す</summary>
	public class Controller : MonoBehaviour
	{
		public int user_id;
		public int gender;
		public int orb;
		public int orb_lv;
		public Callback callback;

		void Start()
		{
			Callback cb = callback;
			// Clearing the field before the call means the callback runs at most once.
			callback = null;
			if (cb != null)
			{
				cb(ResMes.OK, gameObject);
			}
		}
	}

	/// <summary>user_id のモデルを作って cb に渡す</summary>
	public static Controller create(string name, int user_id, bool is_npc, Callback cb, bool is_ghost)
	{
		GameObject o = createModel(name);
		Controller ctrl = o.AddComponent<Controller>();
		ctrl.user_id = user_id;
		ctrl.callback = cb;
		return ctrl;
	}

	/// <summary>体・武器・アニメーションを持つモデル</summary>
	public static GameObject createModel(string name)
	{
		GameObject o = new GameObject(name);
		o.AddComponent<Animation>();
		o.AddComponent<Renderer>();
		GameObject weapon = new GameObject("weapon");
		weapon.transform.parent = o.transform;
		// 武器の当たり判定 (AttackCollision が ac0〜 を探す)
		GameObject ac = new GameObject("ac0");
		ac.transform.parent = weapon.transform;
		ac.AddComponent<BoxCollider>().isTrigger = true;
		ac.AddComponent<Rigidbody>();
		return o;
	}
}
