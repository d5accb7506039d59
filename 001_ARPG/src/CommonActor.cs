/*
 * Keeps one actor model, built by FittingRoom on Awake and parented under this object.
 * SetLayerPlayer rebuilds the model when it is missing, then sets layers through
 * Utility.OperateChildren. GetWeapon looks up a model's weapon child.
 */
using UnityEngine;

/// <summary>
/// 自分のアクター（着せ替えたキャラクターモデル）：シーンを跨いで使い回す
/// </summary>
public class CommonActor : MonoSingleton<CommonActor>
{
	public GameObject actor;
	public bool isCreated;

	void Awake()
	{
		createActor();
	}

	/// <summary>モデル（体・武器・アニメーション）を作る</summary>
	void createActor()
	{
		actor = FittingRoom.createModel("Actor");
		actor.transform.parent = transform;
		isCreated = true;
	}

	/// <summary>プレイヤーのレイヤーにする</summary>
	public void SetLayerPlayer()
	{
		if (actor == null)
		{
			createActor();
		}
		Utility.OperateChildren.exec(actor, delegate(GameObject o) { o.layer = 11; });
	}

	/// <summary>モデルが持つ武器</summary>
	public static GameObject GetWeapon(GameObject model)
	{
		Transform w = Utility.FindChild(model.transform, "weapon");
		return w != null ? w.gameObject : null;
	}
}
