/*
 * Keeps one persistent GameObject for network components. The first Init creates it, and later
 * calls only remove the components added since. AddComponent attaches a component and records it,
 * returning null before Init. DestroyComponent removes every recorded component. OnDestroy clears
 * the static reference, so the next Init builds a new root.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Photonのルートオブジェクト. シーンをまたいで残り、ネットワークで使うコンポーネント(Matching, ActionRPC)を持つ.
/// </summary>
public class PhotonRoot : MonoBehaviour
{
	static PhotonRoot instance = null;
	List<Component> m_components = new List<Component>();	// AddComponentで付けたもの

	// ルートを作る(あれば前のマッチングで付けたものを外す)
	public static void Init()
	{
		if (instance != null)
		{
			DestroyComponent();
			return;
		}
		GameObject go = new GameObject("PhotonRoot");
		Dorbetor.Scene.DontDestroyOnLoad(go);
		instance = go.AddComponent<PhotonRoot>();
	}

	public static bool isReady()
	{
		return instance != null;
	}

	// ルートにコンポーネントを付ける(準備前はnull)
	public static T AddComponent<T>() where T : Component
	{
		if (instance == null)
		{
			return null;
		}
		T component = instance.gameObject.AddComponent<T>();
		instance.m_components.Add(component);
		return component;
	}

	// 付けたコンポーネントを外す
	public static void DestroyComponent()
	{
		if (instance == null)
		{
			return;
		}
		foreach (Component component in instance.m_components)
		{
			Destroy(component);
		}
		// Cleared after the loop so the list is not changed while it is being iterated.
		instance.m_components.Clear();
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}
}
