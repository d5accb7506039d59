/*
 * The constructor starts an asset bundle load by path, or by asset name when the path is empty.
 * When the load finishes, the prefab is instantiated under the parent with zero local position and
 * unit scale. m_isReady turns true once the callback runs, even if nothing was instantiated.
 */
using UnityEngine;

/// <summary>
/// アセットバンドルのプレハブを生成して親の下に付ける.
/// </summary>
public class PrefabAssetCallBack : AssetCallBackBase
{
	private GameObject m_parent;

	public PrefabAssetCallBack(ref GameObject parent, string assetName, string path)
	{
		m_parent = parent;
		m_assetName = assetName;
		m_isReady = false;
		AssetbundleLoader2.getInstance().Load(string.IsNullOrEmpty(path) ? assetName : path, OnLoaded);
	}

	void OnLoaded(Object obj)
	{
		GameObject prefab = obj as GameObject;
		if (prefab != null && m_parent != null)
		{
			GameObject go = Object.Instantiate(prefab) as GameObject;
			go.transform.parent = m_parent.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;
		}
		m_isReady = true;
	}
}
