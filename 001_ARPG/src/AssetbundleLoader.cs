/*
 * Singleton MonoBehaviour that downloads asset bundles over HTTP, can keep them, and reports
 * progress. Awake builds the URL template and version from the game info. Load hands requests to
 * AssetbundleLoader2, while the load coroutine retries a download and fires the callbacks queued
 * under its file name. Update tracks the peak number of downloads, which ComplateRate measures
 * against; clear unloads the kept bundles.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
//=============================================================
//=============================================================
public class AssetbundleLoader : MonoBehaviour
{
	private string base_url;
	private static string debug_log = string.Empty;
	string 	target			= "Android";
	int		version			= 1; // ファイルに変更があったら必ず版数を上げて下さい！
	static AssetbundleLoader instance = null;

	public delegate void CallBack(UnityEngine.Object obj);
	public enum LOADING_RESULT { SUCCESS, ERROR }

	/// <summary>
	/// Highest number of downloads in wwwDict at once since it last emptied; Update maintains it.
	/// </summary>
	int loadingMax;
	/// <summary>
	/// Callbacks waiting on each file name; load invokes them and then removes the entry.
	/// </summary>
	Dictionary<string, List<CallBack> > loading;
	/// <summary>
	/// In-flight WWW per file, read by LoadingRemain for progress.
	/// </summary>
	Dictionary<string, WWW> wwwDict;
	/// <summary>
	/// Bundles kept because load ran with cache true; clear unloads them.
	/// </summary>
	Dictionary<string, AssetBundle> prefabs;

	bool clean = false;
	//---------------
	public static bool	isExist(){ return ( instance != null );}
	//---------------
	public static AssetbundleLoader getInstance()
	{
		// Adding the component runs Awake at once, which assigns instance, so the return below is
		// set.
		if (instance == null){
			GameObject gameObject = new GameObject("AssetbundleLoader");
			gameObject.AddComponent<AssetbundleLoader>();
			Dorbetor.Scene.DontDestroyOnLoad(gameObject);
		}
		return instance;
	}
	//---------------
	public	static void Clear()
	{
		if (instance != null) {
			instance.clear();
		}
	}
	//---------------
	/// <summary>
	///  ロード中のURLの完了率
	/// </summary>
	/// <returns>The rate.</returns>
	public	float		ComplateRate()
	{
		// Fraction of the peak that has finished: with loadingMax 4 and one file still in loading,
		// 1 - 1/4 = 0.75.
		float rate = 1.0f - (float)loading.Count / loadingMax;
		return rate;
	}
	//---------------
	public	int			LoadingMax()
	{
		return loadingMax;
	}
	//---------------
	/// <summary>
	/// ロード中のバイトの残量
	/// </summary>
	/// <returns>The remain.</returns>
	public	float		LoadingRemain()
	{
		float remain = 0;
		// Adds the unfinished share of each download, so two downloads at progress 0.25 and 0.5
		// give 0.75 + 0.5 = 1.25.
		foreach(WWW w in wwwDict.Values)
		{
			remain += 1.0f - w.progress;
		}
		return	remain;
	}
	//---------------
	void Awake ()
	{
		// Only the first instance stays; a later one destroys itself and skips the setup below.
		if (instance == null){
			instance = this;
			Dorbetor.Scene.DontDestroyOnLoad(gameObject);
		}
		else {
			Destroy(gameObject);
			return;
		}
		GameData.Info gameInfo = UserStatus.GetInstance().gameInfo;
		// The game info server wins, otherwise the boot address is used; the file time appended
		// here is fixed when Awake runs.
		if (gameInfo != null && !String.IsNullOrEmpty(gameInfo.assetbundleServer)) {
			base_url = "http://" + gameInfo.assetbundleServer + "/AssetBundle/{1}/{0}.unity3d?t=" + System.DateTime.Now.ToFileTime();
		}else{
			base_url = "http://" + Boot.ip_addr + "/AssetBundle/{1}/{0}.unity3d?t=" + System.DateTime.Now.ToFileTime();
		}

		// Zero or missing versions fall back to 1; the value goes to LoadFromCacheOrDownload as
		// the cache version.
		if (gameInfo != null && gameInfo.assetbundleVersion > 0) {
			version = gameInfo.assetbundleVersion;
		}else{
			version = 1;
		}

		Dorbetor.Log.d("BaseURL:" + base_url);
		instance = this;
		loading  = new Dictionary<string, List<CallBack> >();
		wwwDict  = new Dictionary<string, WWW>();
		prefabs  = new Dictionary<string, AssetBundle>();
	}
	//---------------
	public	void	Load(string file, CallBack callback = null, bool cache = false)
	{
		Dorbetor.Log.e("!!!! OLD ASSETBUNDLE !!!! " + file);
		// Only file and callback are passed on; the cache flag goes no further.
		AssetbundleLoader2.getInstance().Load(file,callback);
	}
	//---------------
	private IEnumerator load(string file, CallBack callback, bool cache)
	{
		if(String.IsNullOrEmpty(file) ){
			LogError(String.Format("0. [{0}] is empty", file));
			yield break;
    	}

    	// AssetBundle事情..
        LogDebug(String.Format("AssetBundle Load Start. [{0}]",file));
    	// {0} is the file and {1} the target, so "Hero" gives .../AssetBundle/Android/Hero.unity3d
    	// plus the time query.
    	string url = String.Format(base_url,file,target);
		int cnt = 0;
		bool	loaded = false;
		AssetBundle bundle = null;
		// Up to five trials; a download error, or an exception while handling the bundle such as a
		// duplicate key in prefabs or no entry in loading, moves on to the next trial.
		while(++cnt <= 5){
			LogDebug(String.Format("Trial {0}",cnt));
			using(WWW w = WWW.LoadFromCacheOrDownload(url, version)){
				// Only the first WWW for a file is registered.
				if (!wwwDict.ContainsKey(file)) {
					wwwDict.Add(file, w);
				}
				yield return w;
				if(w.error!=null){
					LogError(String.Format("1. {0} [{1}]",w.error, file));
				}else{
					//-----------
					bundle = w.assetBundle;
					try{
						if (cache) {
							prefabs.Add(file,bundle);
						}
						LogDebug(String.Format("AssetBundle Load Success. [{0}]",file));
						//---------------
						UnityEngine.Object obj = (bundle.mainAsset != null) ? bundle.mainAsset : bundle.LoadAsset(file);
						
						List<CallBack> cb = loading[file];
						foreach(CallBack cf in cb){
							if( cf != null ) {
								// Each callback is guarded so one that throws does not stop the
								// rest or count as a failed trial.
								try{
									cf(obj);
								}
								catch(System.Exception e){
									LogError(String.Format("2. Error in callback function! {0} [{1}]",e.Message,file));
								}
							}
						}
						
						loading.Remove(file);
						wwwDict.Remove(file);
						loaded = true;
						break;
						//---------------
					}catch(System.Exception e){
						LogError(String.Format("3. {0} [{1}]",e.Message,file));
					}
				}
			}
		}

		// Unload(false) frees the bundle but keeps objects already loaded from it, which the
		// callbacks received.
		if ((bundle!=null) && !cache) {
			bundle.Unload(false);
		}

		//---------------
		if( !loaded ){
			// After five failed trials the waiting callbacks are dropped without being called.
			loading.Remove(file);
			wwwDict.Remove(file);
			LogDebug(String.Format("AssetBundle Load Error. [{0}]",file));
		}
	}
	//---------------
	void Start()
	{

	}
	//---------------
	void Update ()
    {
		// Runs the setup again if the dictionaries were never created.
		if( wwwDict == null ) {
			Awake();
		}

		// Resets the peak once nothing is downloading, so the next batch starts from its own
		// count.
		if( wwwDict.Count == 0 ) {
			loadingMax = 0;
		}
		if( loadingMax < wwwDict.Count ) {
			loadingMax = wwwDict.Count;
        }
    }
	//---------------
    void LogDebug( string str )
    {
		Dorbetor.Log.d(str);
    }
	//---------------
    void LogError( string str )
    {
		Dorbetor.Log.e(str);
		Debug(str);
    }
	//---------------
    public void Debug( string str )
    {
		Dorbetor.Log.d(str);
    }
	//---------------
	void	clear(bool flg = false)
	{
		if( prefabs != null ) {
			foreach(var key in prefabs)
			{
				// A true flg would also destroy objects loaded from the bundles; OnDestroy passes
				// the default false.
				key.Value.Unload(flg);
			}
			prefabs.Clear();
		}
	}
	//---------------
	void OnDestroy ()
	{
		clear();
		LogDebug("AssetBundleLoader Destroy");
	}
	//---------------
}
