/*
 * Builds the friend list refresh call, which carries a single status int, and its is_success
 * response. Create stores status and the constructor registers both factories. RequestFactory
 * passes NetworkContext.baseURL unchanged, without the https rewrite the other LINE requests use,
 * and RequestFactory_Common adds status as a form field and marks the request as needing a
 * session. ParseResponse fills is_success through the generated helper.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LineLineFriendRefreshRequest : ServerWebRequestFunctions
{
	// Request パラメータ
	public int status;	// 0:Wellezo 1:Line

	// Constructor
	private LineLineFriendRefreshRequest(int status)
	{
		// Set Factory to base class members.
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);

		// status is read only when RequestFactory_Common runs, so a later change to the public
		// field changes what is sent.
		this.status = status;
	}
	public static LineLineFriendRefreshRequest Create(int status)
	{
		return new LineLineFriendRefreshRequest(status);
	}

	// RequestFactory
	public ServerWebRequest RequestFactory_Common(
		ServerResponseDelegate rspDelegate, 
		ServerResponseDelegate rspErrDelegate, 
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler, 
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,		
		ServerWebRequestFunctions funcs, string stBaseURL)
	{
		// URL
		string url = stBaseURL + "line/LineFriendRefresh.do";
		// Set POST/GET parameter
		WWWForm param = new WWWForm();
		// status is sent as decimal text, so 1 becomes "1".
		param.AddField("status", status.ToString());
		
		ServerWebRequest request = new ServerWebRequest(url, param, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "LineLineFriendRefresh", funcs);
		request.sessionExist = true;
		request.ServerType = SERVER_TYPE.SIM;
		request.isHttpMethodPOST = false;

		return request;
	}
	public ServerWebRequest RequestFactory(
		ServerResponseDelegate rspDelegate, 
		ServerResponseDelegate rspErrDelegate, 
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler, 
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs)
	{
		// baseURL is used as it is here, so an http: base stays http: for this request.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	// ResponseFactory
	public static ServerWebResponse ResponseFactory()
	{
		return new LineLineFriendRefreshResponse();
	}
}// LineLineFriendRefreshRequest




	[System.Serializable]
	public class LineLineFriendRefreshResponse : ServerWebResponse
	{
		// 友達一覧更新リクエスト結果
		public int is_success;	// 成否

		public LineLineFriendRefreshResponse(): base()
		{
			// is_success starts at 0 and keeps that value if parsing never sets it.
			is_success = 0;
			__type = "LineLineFriendRefresh";
		}


		public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
		{
			System.Collections.IEnumerator ie = ServerResponseParseHelper.ParseClass_LineLineFriendRefreshResponse(dictionary, this);
			// Each MoveNext runs inside the try, and the yield stays outside because C# forbids
			// yield return in a try with a catch.
			while(true)
			{				
				try{
					if (!ie.MoveNext()){
						break;
					}				
				}catch(Exception e){
					SetException(e);
					break;
				}
				yield return ie;
			}
		}	

	}	// LineLineFriendRefreshResponse
