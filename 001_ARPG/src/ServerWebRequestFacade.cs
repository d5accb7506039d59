/*
 * Runs a request's lifecycle through one scene-persistent component. Request builds the request
 * from the caller's factory and hands it to the access manager for the request's server type.
 * StartResponse starts a coroutine that parses the request's returned text and returns a numeric
 * handle; GetResponse reads that handle and EndResponse clears it. The coroutine never yields back
 * to Unity, so the whole parse normally runs inside StartCoroutine, and the response is stored
 * before the handle is returned, whether parsing succeeded or an exception was recorded on it.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography;
using System.Collections.Generic;
using ServerResponseDelegate = ServerWebRequestFunctions.ServerResponseDelegate;

public class ServerWebRequestFacade : SingletonBase<ServerWebRequestFacade>
{
	// 使用ハンドル値を降るためにカウント
	private int mHandleCount = 0;

	public float mFrameOccupyRate = 0.9f;
	public float mFrameMinProcRate = 0.4f;


	private ServerWebRequestFacade()
	{
	}

	// リクエスト送信
	public static ServerWebRequest Request(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebRequestFunctions funcs,
	                                       ServerWebAccessManager.ErrorMessageHandler errmsgHandler = null,
	                                       ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal = null)
	{
		// The SIM instance is fetched regardless of funcs; _request then fetches the manager that
		// matches the built request's own ServerType.
		ServerWebAccessManager.Instance(ServerWebRequestFunctions.SERVER_TYPE.SIM);	// 常駐オブジェクトを初回に作る
		return ServerWebRequestFacade.Instance._request(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs);
	}

	// JSONパースを開始
	public static int StartResponse(ServerWebRequest oServerWebRequest)
	{
		return ServerWebRequestFacade.Instance._response(oServerWebRequest);
	}

	// パース済みレスポンスを取得する
	public static ServerWebResponse GetResponse(int handle)
	{
		// Returns null both for an unknown handle and for one that has been ended or is still
		// pending, so null alone does not tell these apart.
		if (ServerWebRequestFacade.Instance.dicServerWebResponse.ContainsKey(handle))
			return ServerWebRequestFacade.Instance.dicServerWebResponse[handle];
		return null;
	}

	public static void EndResponse(int handle)
	{
		// Sets the slot to null rather than removing the key, so the dictionary keeps one entry
		// per handle ever issued, and a later GetResponse on that handle returns null.
		ServerWebRequestFacade.Instance.dicServerWebResponse[handle] = null;
	}

	// リクエスト中断
	public static void Abort(ServerWebRequest oServerWebRequest)
	{
		ServerWebRequestFacade.Instance._abort(oServerWebRequest);
	}
	
	// シングルトン継承の関数群
	override protected void OnSingletonAwake()
	{
	}
	
	override protected void OnSingletonDestroy()
	{
		StopAllCoroutines();		// JSONパース処理を確実に止める
	}
	
	// ========================================================================================================================
	
	

	private ServerWebRequest _request(
		ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs
	)
	{
		ServerWebRequest oServerWebRequest = funcs.ReqFactoryDelegate(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs);
		
		ServerWebAccessManager oAccMgr = ServerWebAccessManager.Instance(oServerWebRequest.ServerType);
		oAccMgr.Request(oServerWebRequest);
		
		return oServerWebRequest;
	}
	
	// パース開始
	private int _response(ServerWebRequest oServerWebRequest)
	{
		// Pre-increment makes the first handle 1, so 0 is never issued; three calls yield 1, 2 and
		// 3.
		int handle = ++mHandleCount;
		StartCoroutine( _response_core(oServerWebRequest, handle) );
		return handle;
	}

	private Dictionary<int,ServerWebResponse> dicServerWebResponse = new Dictionary<int, ServerWebResponse>();

	// パース処理
	// ※変に複雑化するのを避けるため例外はこの時点で補足して外に投げる方法で行く
	private IEnumerator _response_core(ServerWebRequest oServerWebRequest, int handle)
	{
		dicServerWebResponse[handle] = null;

		// A null from the factory is replaced with ErrorResponse so a failure can still be
		// recorded and returned under the handle.
		ServerWebResponse oResponse = oServerWebRequest.m_FuncObj.RespFactoryDelegate();
		if (oResponse == null) {
			oResponse = new ErrorResponse();
		}

		// A transport failure skips parsing entirely: the request's exception is copied onto the
		// response and stored.
		if (oServerWebRequest.Exception != null) {
			oResponse.SetException(oServerWebRequest.Exception);
			dicServerWebResponse[handle] = oResponse;
			yield break;
		}
		
		ServerSimpleJSONAsync oJSONAsync = null;
		try {
			oJSONAsync = new ServerSimpleJSONAsync(oServerWebRequest.stReturn, true);
		}
		catch (System.Exception ex) {
			oResponse.SetException(ex);
			dicServerWebResponse[handle] = oResponse;
			yield break;
		}
		
		float t = Time.realtimeSinceStartup;
		{
			IEnumerator en = oJSONAsync.parseAsync();
			while (en.MoveNext()) {
				// Checked after every parser step, so parsing stops at the first step that records
				// an exception.
				if (oJSONAsync.Exception != null) {
					oResponse.SetException(oJSONAsync.Exception);
					dicServerWebResponse[handle] = oResponse;
					yield break;
				}
			}
		}
		
		// JSONをパースし切らずに途中でエラー終了していたらダミーのエラー応答を作成してやる
		Dictionary<string,object> resDict = oJSONAsync.ResultDictionary;
		// Gives ParseResponse a dictionary with res_code -1 instead of null when the parser
		// produced no result.
		if (resDict == null)
		{
			resDict = new Dictionary<string, object>();
			resDict["res_code"] = -1;
			resDict["error_msg"] = "(no message)";
		}
		
		{
			IEnumerator en = oResponse.ParseResponse(resDict);
			while (en.MoveNext()) {
				// ParseResponse signals failure through the exception field; the response is
				// stored with whatever fields it has filled as soon as that is seen.
				if (oResponse.exception != null) {
					dicServerWebResponse[handle] = oResponse;
					yield break;
				}
			}
		}

		// Reached only when both stages finish without an exception, so the logged time covers
		// JSON parsing plus ParseResponse.
		Dorbetor.Log.d("JsonParse [" + oServerWebRequest.stURL + "] time:" + (Time.realtimeSinceStartup - t));

		dicServerWebResponse[handle] = oResponse;
	}

	// 停止
	private void _abort(ServerWebRequest oServerWebRequest)
	{
		ServerWebAccessManager oAccMgr = ServerWebAccessManager.Instance(oServerWebRequest.ServerType);
		oAccMgr.Abort(oServerWebRequest);
	}

}
