/// <summary>
/// HTTP通信処理管理クラス(UniWebライブラリ版)
/// </summary>
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Dorbetor
{
	/// <summary>
	/// HTTP通信を行うためのインスタンスで取扱う情報のまとめ
	/// </summary>
	public class HttpHandler
	{
		// ヘッダに含めるキー
		private const string CacheKey = "DorbetorCacheKey";
		private const string PrivateKey = "SGNAppConnect";
		
		public delegate void LoadedCallback(byte[] data);
		public delegate void ProgressCallback(float rate);
		public delegate void ErrorCallback(int error_code, HttpHandler handle);
		public enum Method
		{
			GET,
			POST,
		}
		
		/** 演算 */
		private static readonly DateTime UNIX_EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, 0);
		
		public HttpHandler Clone()
		{
			var work = new HttpHandler();
			
			work.mUrl = mUrl;
			work.mMethod = mMethod;
			work.mHead = new Dictionary<string, string>(mHead);
			work.mForm = new Dictionary<string, string>(mForm);
			work.mCacheKey = mCacheKey;
			work.mTimeout = mTimeout;
			work.mIsAbsolute = mIsAbsolute;
			
			return work;
		}
		
		/** メンバ */

		// URL
		string mUrl = "http://localhost";
		
		// 送信方式
		Method mMethod = Method.POST;

		// リクエストに含めるヘッダ情報
		Dictionary <string, string> mHead = new Dictionary<string, string>();

		// 送信するデータ
		Dictionary <string, string> mForm = new Dictionary<string, string>();

		// キャッシュ用キー
		string mCacheKey = string.Empty;
		
		// タイムアウト時間　期間指定なしは-1
		int mTimeout;

		// コールバック
		LoadedCallback mLoaded;
		ErrorCallback mError;
		ProgressCallback mProg;
		
		// weaknessキー コードを見られても弱くならないための文字列ですよ
		string mPrivateKey = string.Empty;

		// URLをフルパスで指定する。
		bool mIsAbsolute = false;

		/// <summary>
		/// デフォルトコンストラクタだよ
		/// </summary>
		public HttpHandler()
		{
			init();
		}
	
		/// <summary>
		/// 引数満載コンストラクタだよ
		/// </summary>
		public HttpHandler(
			   string _url,
			   Method _method = Method.POST,
			   Dictionary<string,string> _form = null,
			   int     _timeout = -1,
			   ProgressCallback _loading = null,
			   LoadedCallback _loaded = null,
			   ErrorCallback _error = null
		)
		{
			init();
			url     = _url;
			method  = _method;
			timeout = _timeout;
			loading = _loading;
			loaded  = _loaded;
			error   = _error;
			
			if (_form != null) {
				foreach(var key in _form.Keys) {
					addForm (key, _form[key]);
				}
			}
		}
		
		/// <summary>
		/// 引数簡略コンストラクタだよ
		/// </summary>
		public HttpHandler( string _url, int _timeout = -1, LoadedCallback _loaded = null, ErrorCallback _error = null, ProgressCallback _loading = null )
		{
			init();
			url     = _url;
			timeout = _timeout;
			loading = _loading;
			loaded  = _loaded;
			error   = _error;
		}
		
		
		/// <summary>
		/// Url
		/// </summary>
		public string url {
			set{ mUrl = value; }
			get{ return mUrl; }
		}
		
		/// <summary>
		/// Urlをフルパスで指定するか
		/// </summary>
		public bool isAbsoluteUrl {
			set{ mIsAbsolute = value; }
			get{ return mIsAbsolute; }
		}
		
		/// <summary>
		/// method メソッド指定  標準のメソッドのままのPOST
		/// </summary>
		public Method method {
			set{ mMethod = value;	}
			get{ return mMethod;    }
		}
		
		/// <summary>
		/// timeout タイムアウトを設定します    -1でタイムアウトなしになります
		/// </summary>
		public int timeout {
			set{ mTimeout = value;  }
			get{ return mTimeout;   }
		}
		
		/** ヘッダ操作 */
		
		/// <summary>
		/// Clears the header すべてのヘッダを廃棄する
		/// </summary>
		public void clearHeader()
		{
			mHead = new Dictionary <string, string>();
		}
		
		/// <summary>
		/// Adds the header 操作するヘッダに追加するためのメソッド
		/// </summary>
		/// <param name="key">Key.   ヘッダに追加するキー値</param>
		/// <param name="val">Value. 追加するキー値のバリュー値</param>
		public void addHeader(string key, string val)
		{
			if (key == CacheKey || key == PrivateKey) {
				throw (new Exception(key + "をキーにすることはできません"));
			}
			mHead [key] = val;
		}

		/// <summary>
		/// Dels the header  操作しているヘッダが持つキーを削除するためのメソッド
		/// </summary>
		/// <param name="key">Key.  対象為るキーの名前</param>
		public void delHeader(string key)
		{
			if (mHead.ContainsKey(key)) {
				mHead.Remove(key);
			}
		}
		
		/// <summary>
		/// Gets the header 現在設定されているヘッダの一式を取得する　キャッシュキー等の外部連携用情報がくっついている
		/// </summary>
		/// <returns>The header.</returns>
		public Dictionary <string, string> getHeader()
		{
			var res = new Dictionary <string, string> (mHead);
			res [CacheKey] = mCacheKey;
			res [PrivateKey] = mPrivateKey;
			
			return res;
		}
		
		/** Form操作 */
		
		/// <summary>
		/// Clears the form　すべてのキーを破棄する
		/// </summary>
		public void clearForm()
		{
			mForm = new Dictionary <string, string>();
		}
		
		/// <summary>
		/// Adds the form 操作するハンドラに値を設定する
		/// </summary>
		/// <param name="key">送信パラメータのキーの名前</param>
		/// <param name="val">送信パラメータのバリュー値</param>
		public void addForm(string key, string val)
		{
			mForm [key] = val;
		}

		/// <summary>
		/// Dels the form 適用された送信パラメータから任意の物を消し飛ばす
		/// </summary>
		/// <param name="key">破棄するキーの名前</param>
		public void delForm(string key)
		{
			if (mForm.ContainsKey(key)) {
				mForm.Remove(key);
			}
		}
		
		/// <summary>
		/// Gets the form 取得
		/// </summary>
		/// <returns>設定済みの送信パラメータのList</returns>
		public Dictionary <string, string> getForm()
		{
			var res = new Dictionary <string, string>(mForm);
			return res;
		}
		
		/** コールバック */

		/// <summary>
		/// loaded 通信が成功したときに通知するコールバック
		/// </summary>
		public LoadedCallback loaded {
			set{ mLoaded = value; }
			get{ return mLoaded; }
		}

		/// <summary>
		/// loading  ロード中定期間隔のコールバック
		/// </summary>
		public ProgressCallback loading {
			set{ mProg = value; }
			get{ return mProg; }
		}

		/// <summary>
		/// error 　エラーが起きたときの処理
		/// </summary>
		public ErrorCallback error {
			set{ mError = value; }
			get{ return mError; }
		}
		
		/// <summary>
		/// 初期化用メソッド  初期化に必要な処理を内包
		/// </summary>
		void init()
		{
			mPrivateKey = string.Empty;
			for (int i=0; i<8; ++i) {
				mPrivateKey += (char)(65 + (int)(UnityEngine.Random.value * 25));
			}
			mCacheKey = GetCacheKey();
		}

		/// <summary>
		/// Gets the cache key.
		/// </summary>
		/// <returns>The cache key.</returns>
		public static string GetCacheKey()
		{
			string res = string.Empty;
			for (int i=0; i<8; ++i) {
				res += (char)(65 + (int)(UnityEngine.Random.value * 25));
			}
			
			return res + (DateTime.UtcNow - UNIX_EPOCH).TotalMilliseconds;
		}
	}
}
