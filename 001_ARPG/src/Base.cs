using UnityEngine;

/// <summary>
/// 画面スクリプトの基底.
/// </summary>
public class Base : MonoBehaviour
{
	/// <summary>
	/// 破棄して参照を消す.
	/// </summary>
	protected void SafeDestroy<T>(ref T obj) where T : Object
	{
		if (obj != null)
		{
			Destroy(obj);
		}
		obj = null;
	}
}
