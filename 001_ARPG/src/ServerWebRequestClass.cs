/*
 * Declares the shared shapes of one server exchange. ServerWebRequestFunctions bundles two factory
 * delegates: one builds the request object, and one builds the typed response that will parse its
 * reply. A response starts with res_code -1 and no exception, and a subclass's ParseResponse
 * coroutine fills it in. Its helpers then classify res_code: 0 with no exception is success, and
 * -2 or below is fatal. ErrorResponse is used when no typed response is made, and the two
 * exception types carry a server result code or an HTTP status.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;

public abstract class ServerWebRequestFunctions
{
	public enum SERVER_TYPE { SIM, CHAT }
	public delegate void ServerResponseDelegate(SERVER_TYPE serverType);
	public delegate ServerWebResponse ServerResponseFactoryDelegate();
	public delegate ServerWebRequest ServerWebRequestFactoryDelegate(
		ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs
	);

	public ServerWebRequestFactoryDelegate ReqFactoryDelegate;
	public ServerResponseFactoryDelegate RespFactoryDelegate;
}

// -----------------------------------------------------------------------------
// ベースになるレスポンスのクラス
// -----------------------------------------------------------------------------
[Serializable]
public abstract class ServerWebResponse
{
	public int res_code;                // レスポンスコード
	public string msg;                  // エラーメッセージ
	public int state;                   // ゲームステータス
	public string url;                  // 以降のHTTPアクセス先が記されていたらここにセットされる
	public int[] award;                 // 習得報酬
	public string[] telop;              // テロップ
	public System.Exception exception;  // JSONパースなどの処理で例外が発生したらここに入っている
	public string __type;               // ランタイムで求めることができない場合に

	public int client_wait;             // サーバ側から何秒待機させられるか差された時に設定される

	// コンストラクタ
	public ServerWebResponse()
	{
		// Starting at -1 means a response that is never parsed is neither successful (which needs
		// 0) nor fatal (which needs -2 or below).
		res_code = -1;
		url = null;
		award = null;
		telop = null;
		exception = null;
		__type = string.Empty;
		client_wait = 0;
	}

	// 正常終了か
	public bool IsSuccess() { return (this.res_code == 0 && exception == null); }

	// 致命的なエラーか（復帰不能か。タイトルへ戻すしかない状況）
	public bool IsFatalError()
	{
		bool b = false;
		if (this.res_code <= -2) {
			b = true;
		}
		return b;
	}
	
	// バージョンが変わっているか（一度呼ばれたら進行不可能なはず）
	public bool IsVersionUpdate()
	{
		bool b = false;
		if (this.res_code == (int)CommonResCode.DATA_VERSION_UPDATE) {
			b = true;
		}
		return b;
	}
	// メンテナンス中か（一度呼ばれたら進行不可能なはず）
	public bool IsMaintenance()
	{
		bool b = false;
		if (this.res_code == (int)CommonResCode.MAINTENANCE_NOW) {
			b = true;
		}
		return b;
	}

	// 例外発生時のセット
	public void SetException(System.Exception ex)
	{
		// Only the first exception is kept and later calls are ignored, so callers see the
		// earliest failure.
		if (exception == null) {
			exception = ex;
		}
	}

	// 派生クラスで実装
	public abstract IEnumerator ParseResponse(Dictionary<string,object> dictionary);
}

// -----------------------------------------------------------------------------
public class ErrorResponse : ServerWebResponse {

	public ErrorResponse()
	{
		this.__type = "Error";
	}
	
	override public IEnumerator ParseResponse(Dictionary<string,object> dictionary )
	{
		// Parses nothing: it yields once so the caller's MoveNext loop ends with the fields left
		// as the constructor set them.
		yield return null;
	}
}

//-----------------------------------------
// レスポンスが正常に取れたもののサーバ側エラーだった場合の例外
public class ServerWebResponseException : System.Exception
{
	public int res_code;
	public int state;
	public int client_wait;

	/// <summary>
	/// client_wait is not set here and stays 0 unless assigned afterwards.
	/// </summary>
	public ServerWebResponseException(string msg, int res_code, int state) : base(msg)
	{
		this.res_code = res_code;
		this.state = state;
	}
}

public class StatusCodeException : System.Exception
{
	public System.Net.HttpStatusCode statusCode;

	public StatusCodeException(string msg, System.Net.HttpStatusCode stCode) : base(msg)
	{
		this.statusCode = stCode;
	}
}
