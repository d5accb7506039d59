/// <summary>
/// HTTP通信処理管理クラス(UniWebライブラリ版)
/// </summary>
using UnityEngine;
using System.Collections.Generic;

namespace Dorbetor 
{
	/// <summary>
	/// シーンが変わっても存在し続けるHTTP通信管理オブジェクト
	/// </summary>
	public class Http : MonoBehaviour
	{
		// Http生成時に利用する生成関数
		static HttpConnector.Creater conFactory = null;

		// シングルトン実装
		static Http instance = null;
		
		// ベースurl
		static string url = string.Empty;
		
		// フックするHTTPヘッダ
		static Dictionary <string, string> header = new Dictionary <string, string>(); 
		
		// 通信処理一式
		List <ConnectSet> mWorker = new List <ConnectSet>();
		
		/// <summary>
		/// 初期化する 利用するまえに呼ぶこと
		/// </summary>
		/// <param name="factory">Generate a delegate for HttpConnect factory.</param>
		public static void Init(HttpConnector.Creater factory)
		{
			// AddComponent runs Awake at once, which sets instance; a second Init destroys the new
			// object but still replaces conFactory.
			new GameObject("Http").AddComponent<Http>();
			conFactory = factory;
		}

		/// <summary>
		/// 使用終了時に必ず呼び出して破棄すること
		/// </summary>
		public static void Destroy()
		{
			if (instance == null) {
				return;
			}

			// Object destruction is deferred to the end of the frame, but instance is cleared now,
			// so connect throws from here on.
			Destroy(instance.gameObject);
			instance = null;
			conFactory = null;
		}
		
		/// <summary>
		/// http通信実行する
		/// </summary>
		/// <param name="handle">Handle.</param>
		public static void connect(HttpHandler handle)
		{
			if (instance == null) {
				throw new System.Exception("Http.Initが呼ばれていません");
			}

			// ネットワーク接続チェック
			if (Application.internetReachability == NetworkReachability.NotReachable) {
				// Without a network, the error callback runs synchronously with code 0 and no set
				// is queued.
				handle.error(0, handle);
				return;
			}
						
			// セットを作って動かす
			ConnectSet set = new ConnectSet(handle, conFactory());
			// The connector works on a clone, while Update reports results through the original
			// handle.
			set.con.connect(set.handle.Clone());
			instance.mWorker.Add(set);
		}
		
		/** クラス通信用コードここから */
		/// <summary>
		/// 通信に利用するプロトコルがついたベースurlの指定
		/// </summary>
		/// <value>The base URL.</value>
		public static string base_url {
			set{ url = value; }
			get{ return url; }
		}

		/// <summary>
		/// Clears the header フックするHTTPヘッダをクリアする
		/// </summary>
		public static void clearHeader()
		{
			header = new Dictionary <string, string>();
		}

		/// <summary>
		/// Adds the header フックするHTTPヘッダを追加する
		/// </summary>
		/// <param name="key">Key.</param>
		/// <param name="val">Value.</param>
		public static void addHeader(string key, string val)
		{
			header[key] = val;
		}

		/// <summary>
		/// Dels the header フックするHTTPヘッダを削除する
		/// </summary>
		/// <param name="key">Key.</param>
		public static void delHeader(string key)
		{
			if (header.ContainsKey(key)) {
				header.Remove(key);
			}
		}
		
		/// <summary>
		/// フックするHTTPヘッダの複製を取得する
		/// </summary>
		/// <returns>The header.</returns>
		public static Dictionary <string, string> getHeader()
		{
			// A copy, so callers cannot change the hooked headers.
			var res = new Dictionary <string, string>(header);
			return res;
		}

		private void Awake()
		{
			// 唯一のインスタンスとして存在する
			if (instance == null) {
				instance = this;
				Scene.DontDestroyOnLoad(this.gameObject);
				// Headers added before Init are dropped here.
				header = new Dictionary <string, string>();
			} else {
				Destroy (this.gameObject);
			}
		}
		
		private void Update()
		{
			// 処理状態が最初に終わったやつを見つけ出す
			for (var i=mWorker.Count-1; i>=0; --i) {
				var set = mWorker[i];
				var stat = set.con.status();
				// 合格データの返却 通信に用いるセットを破棄する
				if (stat == HttpConnector.Status.LOADED) {
					if (set.handle.loaded != null) {
						set.handle.loaded(set.con.data());
					}
					mWorker.Remove(set);
				// エラー処理 通信に用いるセットを破棄する
				} else if (stat == HttpConnector.Status.ERROR) {
					if (set.handle.error != null) {
						set.handle.error(set.con.error(), set.handle);
					}
					mWorker.Remove(set);
				// ローディング処理
				} else if (stat == HttpConnector.Status.WORKING) {
					if (set.handle.loading != null) {
						set.handle.loading (set.con.progress());
					}
				}
			}
		}

		/// <summary>
		/// 通信セットのためのクラス
		/// </summary>
		private class ConnectSet
		{
			public HttpHandler handle;
			public HttpConnector con;
			public ConnectSet(HttpHandler h, HttpConnector c)
			{
				handle = h;
				con = c;
			}
		}
	}
}
