/// <summary>
/// HTTP通信処理管理クラス(UniWebライブラリ版)
/// </summary>
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Dorbetor
{
	/// <summary>
	/// HTTP通信を管理するクラスでUniWebライブラリを使って通信を行うコネクタ
	/// </summary>
	public class UniWebConnector : HttpConnector
	{
		/// <summary>
		/// This stays null until connect is called. progress, data and error dereference it, so
		/// call them only after connect.
		/// </summary>
		HTTP.Request mWWW;    // 接続インスタンス
		
		public UniWebConnector ()
		{
		}

		/// <summary>
		/// 中身を用意する。
		/// </summary>
		/// <returns>The factory.</returns>
		public static HttpConnector Factory()
		{
			return new UniWebConnector ();
		}

		/**
		 * 指定されたハンドラに基づいて処理を行う
		 * @param hand ハンドラ
		 */
		public override void connect(HttpHandler handler)
		{
			string temp_uri = string.Empty;
			// Relative URLs are appended to Http.base_url.
			if (handler.isAbsoluteUrl) {
				temp_uri = handler.url;
			} else {
				temp_uri = Http.base_url + handler.url;
			}
			
			// POST sends the fields as a form body, while GET puts them in the query string.
			if (handler.method == HttpHandler.Method.POST) {
				// フォーム初期化
				WWWForm temp_frm = new WWWForm();
				{
					// 送信値を設定する
					Dictionary <string, string> temp_data = handler.getForm();
					List <string> temp_key = new List<string>(temp_data.Keys);
					for (int i=0; i<temp_key.Count; ++i) {
						temp_frm.AddField(temp_key[i], temp_data[temp_key[i]]);
					}
				}

				// リクエスト発行
				mWWW = new HTTP.Request(temp_uri, temp_frm);
				mWWW.method = "POST";
				mWWW.connectTimeout = handler.timeout;
			} else {
				// 送信値を設定する
				string param = null;
				{
					Dictionary <string, string> temp_data = handler.getForm();
					List <string> temp_key = new List<string>(temp_data.Keys);
					for (int i=0; i<temp_key.Count; ++i) {
						if (param == null) {
							// The first pair starts with '?' and later pairs with '&', with keys
							// and values escaped; for example {a:1, b:2} becomes "?a=1&b=2". Pairs
							// follow dictionary enumeration order.
							param = "?" + WWW.EscapeURL(temp_key[i]) + "=" + WWW.EscapeURL(temp_data[temp_key[i]]);
						} else {
							param += "&" + WWW.EscapeURL(temp_key[i]) + "=" + WWW.EscapeURL(temp_data[temp_key[i]]);
						}
					}
				}
				// With no fields, no '?' is appended.
				if (param == null) {
					param = string.Empty;
				}

				// リクエスト発行
				mWWW = new HTTP.Request("GET", temp_uri + param);
				mWWW.method = "GET";
				mWWW.connectTimeout = handler.timeout;
			}
					
			// ヘッダを設定する
			{
				// Global headers are set first and the handler's second, so headers.Set lets the
				// handler win on a shared key. The handler always adds its cache key and private
				// key entries.
				var head = Http.getHeader();
				List <string> keys = new List<string>(head.Keys);
				for (int k=0; k<keys.Count; ++k) {
				    mWWW.headers.Set(keys[k], head[keys[k]]);
				}
			}
			
			{
				var head = handler.getHeader();
				List <string> keys = new List<string>(head.Keys);
				for (int k=0; k<keys.Count; ++k) {
				    mWWW.headers.Set(keys[k], head[keys[k]]);
				}
			}
			
			mWWW.Send();
		}

		/// <summary>リクエストの状態を戻す</summary>
		/// <returns>リクエストの状態</returns>
		public override HttpConnector.Status status()
		{
			// The checks run in order: not started, still running, then no response, an exception
			// or a non-success status.
			if (mWWW == null) {
				return Status.WAIT;
			}
			if (!mWWW.isDone) {
				return Status.WORKING;
			}
			// エラーがないかチェック
			if (mWWW.response == null) {
				return Status.ERROR;
			}
			if (mWWW.exception != null) {
				return Status.ERROR;
			}
			if (!isSuccess(mWWW.response.status)) {
				return Status.ERROR;
			}
			return Status.LOADED;
		}

		/// <summary>通信の進捗取得</summary>
		public override float progress()
		{
            return mWWW.Progress;
		}

		/// <summary>取得したデータを戻す。</summary>
		public override byte[] data()
		{
			return mWWW.response.Bytes;
		}
		
		/// <summary>エラーが起きたか教えてくれる。</summary>
		public override int error()
		{
			// A missing response is reported as 408.
			if (mWWW.response == null) { // 未定義はタイムアウトで返す
				return 408;
			}
			return mWWW.response.status;
		}
		
		/// <summary>
		/// 成功か否かをチェックする
		/// </summary>
		/// <returns><c>true</c> if the specified status code means success; otherwise, <c>false</c>.</returns>
		/// <param name="code">HTTP status code.</param>
		private bool isSuccess(int code)
		{
			// Any 2xx code and 304 count as success.
			if (200 <= code && code < 300) {
				return true;
			}
			switch (code) {
			case 304:
				return true;
			}
			return false;
		}
	}
}
