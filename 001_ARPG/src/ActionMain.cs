using UnityEngine;

/// <summary>
/// 戦闘シーンの管理
/// </summary>
public class ActionMain : MonoBehaviour
{
	static ActionMain instance;

	public static ActionMain getInstance()
	{
		return instance;
	}

	/// <summary>戦闘の時計（秒）</summary>
	public static float Time_realtimeSinceStartup
	{
		get { return Time.realtimeSinceStartup; }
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

	/// <summary>ライトプローブの影響を受けるかどうか（o 配下の全レンダラー）</summary>
	public void setLightProbesAmount(GameObject o, bool flg)
	{
		foreach (Renderer r in o.GetComponentsInChildren<Renderer>())
		{
			r.useLightProbes = flg;
		}
	}
}
