/*
 * Downloads asset bundles through Unity's versioned cache and keeps each loaded asset by file
 * name. Simultaneous requests for the same file share one download. Load answers from memory at
 * once, queues the caller while a download runs, or starts the coroutine. The coroutine stores the
 * asset and calls every queued callback, passing null when the download fails.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// アセットバンドルの読み込み(AssetbundleLoaderの後継).
/// 読み込んだアセットは名前ごとに持っておき、clearCacheで捨てる.
/// </summary>
public class AssetbundleLoader2 : MonoBehaviour
{
	static AssetbundleLoader2 instance = null;

	string target = "Android";
	Dictionary<string, UnityEngine.Object> m_assets = new Dictionary<string, UnityEngine.Object>();
	Dictionary<string, List<AssetbundleLoader.CallBack>> m_loading = new Dictionary<string, List<AssetbundleLoader.CallBack>>();

	public static AssetbundleLoader2 getInstance()
	{
		if (instance == null)
		{
			GameObject go = new GameObject("AssetbundleLoader2");
			instance = go.AddComponent<AssetbundleLoader2>();
			Dorbetor.Scene.DontDestroyOnLoad(go);
		}
		return instance;
	}

	// アセットバンドルの版数.
	public static string getVersion()
	{
		GameData.Info gameInfo = UserStatus.GetInstance().gameInfo;
		if (gameInfo != null && gameInfo.assetbundleVersion > 0)
		{
			return gameInfo.assetbundleVersion.ToString();
		}
		// Without a positive server version, bundles are cached as version 1.
		return "1";
	}

	// アセットバンドルのURL({0}:ファイル {1}:ターゲット).
	static string getBaseUrl()
	{
		GameData.Info gameInfo = UserStatus.GetInstance().gameInfo;
		string server = Boot.ip_addr;
		if (gameInfo != null && !String.IsNullOrEmpty(gameInfo.assetbundleServer))
		{
			server = gameInfo.assetbundleServer;
		}
		// {1} takes the target and {0} the file, so card1 resolves to
		// AssetBundle/Android/card1.unity3d on the server.
		return "http://" + server + "/AssetBundle/{1}/{0}.unity3d";
	}

	public bool isBusy()
	{
		return m_loading.Count > 0;
	}

	public void Load(string file, AssetbundleLoader.CallBack callback)
	{
		UnityEngine.Object asset;
		if (m_assets.TryGetValue(file, out asset))
		{
			if (callback != null)
			{
				callback(asset);
			}
			return;
		}
		// A download for this file is already running, so the callback joins its queue instead of
		// starting another download.
		if (m_loading.ContainsKey(file))
		{
			m_loading[file].Add(callback);
			return;
		}
		m_loading[file] = new List<AssetbundleLoader.CallBack>();
		m_loading[file].Add(callback);
		StartCoroutine(load(file));
	}

	IEnumerator load(string file)
	{
		string url = String.Format(getBaseUrl(), file, target);
		UnityEngine.Object asset = null;
		// The version number decides whether the cached download can be reused or must be fetched
		// again.
		using (WWW w = WWW.LoadFromCacheOrDownload(url, int.Parse(getVersion())))
		{
			yield return w;
			if (w.error != null)
			{
				Dorbetor.Log.e(String.Format("AssetbundleLoader2 {0} [{1}]", w.error, file));
			}
			else
			{
				AssetBundle bundle = w.assetBundle;
				// Prefers the bundle's main asset, else the asset named like the file.
				// Unload(false) frees the bundle but keeps the loaded asset.
				asset = (bundle.mainAsset != null) ? bundle.mainAsset : bundle.LoadAsset(file);
				bundle.Unload(false);
				m_assets[file] = asset;
			}
		}
		// Removing the entry before the callbacks run lets a callback start a fresh Load for the
		// same file instead of joining a finished queue.
		List<AssetbundleLoader.CallBack> callbacks = m_loading[file];
		m_loading.Remove(file);
		foreach (AssetbundleLoader.CallBack cb in callbacks)
		{
			if (cb != null)
			{
				cb(asset);
			}
		}
	}

	// 読み込み済みのアセットと端末のキャッシュを消す.
	public void clearCache()
	{
		m_assets.Clear();
		Caching.CleanCache();
	}

	// 読み込み結果付きの呼び出し先.
	public delegate void ResultCallBack(AssetbundleLoader.LOADING_RESULT result, UnityEngine.Object asset);

	public void Load(string file, ResultCallBack callback)
	{
		Load(file, delegate(UnityEngine.Object asset)
		{
			// A null asset from a failed download becomes ERROR.
			callback(asset != null ? AssetbundleLoader.LOADING_RESULT.SUCCESS : AssetbundleLoader.LOADING_RESULT.ERROR, asset);
		});
	}

	// 読み直し(結果は owner が使う).
	public void Load(string file, GameObject owner)
	{
		Load(file, (AssetbundleLoader.CallBack)null);
	}

	// 読み込み済みのアセットを手放す.
	public void Free(UnityEngine.Object asset)
	{
		// Removes the first name whose asset matches. Breaking right after Remove stops the
		// enumeration from continuing over the changed dictionary.
		foreach (KeyValuePair<string, UnityEngine.Object> kv in m_assets)
		{
			if (kv.Value == asset)
			{
				m_assets.Remove(kv.Key);
				break;
			}
		}
	}
}
