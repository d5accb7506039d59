/// <summary>
/// HTTP通信処理管理クラス(WWW版)
/// </summary>
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Dorbetor
{
	/// <summary>
	/// HTTP通信を管理するクラスで標準WWWクラスを使って通信を行う旧コネクタ
	/// </summary>
	public class WWWConnector : HttpConnector
	{
		/// <summary>
		/// This stays null until connect; every member except status dereferences it.
		/// </summary>
		WWW mWWW;    // 接続インスタンス
		
		public WWWConnector ()
		{
		}

		/// <summary>
		/// 中身を用意する。
		/// </summary>
		/// <returns>The factory.</returns>
		public static HttpConnector Factory()
		{
			return new WWWConnector ();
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
			
			// フォーム初期化
			WWWForm temp_frm = new WWWForm();
			{
				// 送信値を設定する
				Dictionary <string, string> temp_data = handler.getForm();
				// handler.method is ignored here: the fields are always sent as a form body, so
				// WWW issues a POST.
				List <string> temp_key = new List<string>(temp_data.Keys);
				for (int i=0; i<temp_key.Count; ++i) {
					temp_frm.AddField(temp_key[i], temp_data[temp_key[i]]);
				}
				
				// DirectPost項目を送信しないと送信できないのを回避
				// ダミー項目を送信するように修正する
				if (temp_key.Count < 1) {
					// The dummy field keeps the form from being empty.
					temp_frm.AddField("dummy", "a");
				}
				
				// ヘッダを設定
				{
					var head = Http.getHeader();
					List <string> keys = new List<string>(head.Keys);
					for (int k=0; k<keys.Count; ++k) {
						// The handler's headers are written after the global ones, overwriting any
						// shared key.
						temp_frm.headers[keys[k]] = head[keys[k]];
					}
				}
				
				{
					var head = handler.getHeader();
					List <string> keys = new List<string>(head.Keys);
					for (int k=0; k<keys.Count; ++k) {
						temp_frm.headers[keys[k]] = head[keys[k]];
					}
				}
			}
			
			mWWW = new WWW(temp_uri, temp_frm);
		}

		/// <summary>リクエストの状態を戻す</summary>
		/// <returns>リクエストの状態</returns>
		public override HttpConnector.Status status()
		{
			if (mWWW == null) {
				return Status.WAIT;
			}
			// エラーがあったら即返す
			if (mWWW.error != null && mWWW.error != string.Empty) {
				// A non-empty error string gives ERROR even before isDone is checked.
				return Status.ERROR;
			}
			if (!mWWW.isDone) {
				return Status.WORKING;
			}
			return Status.LOADED;
		}

		/// <summary>通信の進捗取得</summary>
		public override float progress()
		{
			return mWWW.progress;
		}

		/// <summary>取得したデータを戻す。</summary>
		public override byte[] data()
		{
			return mWWW.bytes;
		}

		/// <summary>エラーが起きたか教えてくれる。</summary>
		public override int error()
		{
			// WWWが持つエラー値からもっていく
			string key = null;
			// The "status" response header is found with a case-insensitive key match.
			foreach(var i in mWWW.responseHeaders.Keys)
			{
				if(i.ToLower() == "status")
				{
					key = mWWW.responseHeaders[i];
					break;
				}
			}
			
			if(key==null) return 0;
			// ステータスメッセージは 200 OK みたいに文字列が付随している
			// 200部分を抽出するだけが狙い
			string[] temp = key.Split(new char[]{' '});
			// This returns the first space-separated token that parses as an int, so "HTTP/1.1 404
			// Not Found" gives 404. With no such token, or no header, it returns 0.
			for (int i=0; i<temp.Length; ++i) {
				int code;
				if (int.TryParse(temp[i], out code)) {
					return code;
				}
			}
			return 0;
		}
	}
}
