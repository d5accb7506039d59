/*
 * Builds the LINE account registration call, which sends a user name, a LINE id and friend_count,
 * and defines a response with no fields of its own. Create stores the three values and the
 * constructor registers the request and response factories. RequestFactory_Common writes them to
 * the form and marks the request with sessionExist true against the https form of baseURL.
 * ParseResponse still runs the generated helper, and its exceptions are captured with
 * SetException.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LineRegistLineAccountRequest : ServerWebRequestFunctions
{
	// Request パラメータ
	public string user_name;	// ユーザーネーム
	public string user_id;	// LINE ID
	public int friend_count;	// LINE送るハート数

	// Constructor
	private LineRegistLineAccountRequest(string user_name, string user_id, int friend_count)
	{
		// Set Factory to base class members.
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);

		// The values are read later by RequestFactory_Common, not copied into the form here.
		this.user_name = user_name;
		this.user_id = user_id;
		this.friend_count = friend_count;
	}
	public static LineRegistLineAccountRequest Create(string user_name, string user_id, int friend_count)
	{
		return new LineRegistLineAccountRequest(user_name, user_id, friend_count);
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
		string url = stBaseURL + "line/RegistLineAccount.do";
		// Set POST/GET parameter
		WWWForm param = new WWWForm();
		param.AddField("user_name", user_name);
		param.AddField("user_id", user_id);
		// friend_count is the only int here and is sent as decimal text, so 12 becomes "12".
		param.AddField("friend_count", friend_count.ToString());
		
		ServerWebRequest request = new ServerWebRequest(url, param, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "LineRegistLineAccount", funcs);
		// sessionExist is true, so this LINE registration is set up differently from
		// CommonRegistAccount, which uses false.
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
		// The https rewrite changes every "http:" occurrence in baseURL.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL.Replace("http:", "https:"));
	}

	// ResponseFactory
	public static ServerWebResponse ResponseFactory()
	{
		return new LineRegistLineAccountResponse();
	}
}// LineRegistLineAccountRequest




	[System.Serializable]
	public class LineRegistLineAccountResponse : ServerWebResponse
	{
		
		public LineRegistLineAccountResponse(): base()
		{
			// Only __type is set, because this response declares no data fields.
			__type = "LineRegistLineAccount";
		}


		public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
		{
			System.Collections.IEnumerator ie = ServerResponseParseHelper.ParseClass_LineRegistLineAccountResponse(dictionary, this);
			// Even with no fields to fill, the helper is stepped in full, and a thrown exception
			// is recorded rather than propagated.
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

	}	// LineRegistLineAccountResponse
