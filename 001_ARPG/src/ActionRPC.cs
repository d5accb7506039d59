/*
 * Sends gimmick activations to every client in the Photon room through an RPC. The last instance
 * to wake serves as the shared access point. A receiver only logs the call, and only when
 * ActionMain exists and is on the same stage.
 */
using UnityEngine;

/// <summary>
/// 戦闘中のルーム全体への通信（ギミック起動など）
/// </summary>
public class ActionRPC : Photon.MonoBehaviour
{
	static ActionRPC instance;

	public static ActionRPC getInstance()
	{
		return instance;
	}

	/// <summary>ルームにつながっているか（一人プレイはオフラインのルーム）</summary>
	public bool Connected = true;

	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	/// <summary>宝箱などで起動するギミック（target 番）を全員に知らせる</summary>
	public void activateGimmick(int target, int stage)
	{
		// When Connected is false nothing is sent, and that includes this client.
		if (Connected)
		{
			photonView.RPC("activateGimmickRPC", PhotonTargets.All, target, stage);
		}
	}

	[PunRPC]
	void activateGimmickRPC(int target, int stage)
	{
		ActionMain main = ActionMain.getInstance();
		if (main != null && main.getStage() == stage)
		{
			Dorbetor.Log.d(string.Format("activateGimmick {0} stage {1}", target, stage));
		}
	}
}
