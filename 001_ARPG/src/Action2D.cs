using System.Collections.Generic;
using UnityEngine;
using ARPG.Action.Define;

/// <summary>
/// 戦闘画面の表示（HUD）
/// </summary>
public class Action2D : MonoBehaviour
{
	static Action2D instance;

	public static Action2D get()
	{
		return instance;
	}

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

	Dictionary<string, string> status_text = new Dictionary<string, string>();

	/// <summary>プレイヤーの強化状態表示（id は StatusUp、-1 で消す）</summary>
	public void setPlayerStatusText(int id, string user_id, int value)
	{
		status_text[user_id] = id < 0 ? string.Empty : string.Format("{0} {1}%", (StatusUp)id, value);
	}
}
