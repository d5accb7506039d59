/*
 * Builds the CloseLogin server call and the object its reply is parsed into. Create stores
 * account, secure_id and is_gmtool, and the constructor registers RequestFactory and
 * ResponseFactory as the base class delegates. RequestFactory switches the base URL to https and
 * hands it to RequestFactory_Common, which puts the three stored fields into a form and returns a
 * configured ServerWebRequest. CloseLoginResponse receives the parsed reply, and its ParseResponse
 * steps ServerResponseParseHelper, storing any exception through SetException.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CloseLoginRequest : ServerWebRequestFunctions
{
	// Request パラメータ
	/// <summary>
	/// 一意のログインID
	/// </summary>
	public string account;
	public string secure_id;
	public int is_gmtool;

	// Constructor
	private CloseLoginRequest(string account, string secure_id, int is_gmtool)
	{
		// Set Factory to base class members.
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		// The fields are set after the delegates, but they are only read inside
		// RequestFactory_Common, so what gets sent is what they hold at that call, not necessarily
		// what was passed to Create.
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);

		this.account = account;
		this.secure_id = secure_id;
		this.is_gmtool = is_gmtool;
	}
	/// <summary>
	/// The constructor is private, so outside code can only get an instance through Create, which
	/// always has both delegates registered.
	/// </summary>
	public static CloseLoginRequest Create(string account, string secure_id, int is_gmtool)
	{
		return new CloseLoginRequest(account, secure_id, is_gmtool);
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
		string url = stBaseURL + "CloseLogin.do";
		// Set POST/GET parameter
		WWWForm param = new WWWForm();
		param.AddField("account", account);
		param.AddField("secure_id", secure_id);
		param.AddField("is_gmtool", is_gmtool.ToString());
		
		ServerWebRequest request = new ServerWebRequest(url, param, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "CloseLogin", funcs);
		request.sessionExist = false;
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
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL.Replace("http:", "https:"));
	}

	// ResponseFactory
	public static ServerWebResponse ResponseFactory()
	{
		return new CloseLoginResponse();
	}
}// CloseLoginRequest




	[System.Serializable]
	public class CloseLoginResponse : ServerWebResponse
	{
		// ログイン
		public int uid;	// alpha向けユーザーID
		public string name;	// ユーザー名
		public string tran;	// 暗号化キー
		public int cp_b;
		public int key;

		public CloseLoginResponse(): base()
		{
			uid = 0;
			name = string.Empty;
			tran = string.Empty;
			cp_b = 0;
			key = 0;
			// __type is the same "CloseLogin" name that RequestFactory_Common passes to
			// ServerWebRequest.
			__type = "CloseLogin";
		}


		public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
		{
			System.Collections.IEnumerator ie = ServerResponseParseHelper.ParseClass_CloseLoginResponse(dictionary, this);
			// MoveNext sits inside the try and yield return sits outside it, because C# does not
			// allow yield return in a try block that has a catch clause. An exception from the
			// helper is stored with SetException and ends the loop instead of reaching the caller.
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
				// Each step yields the helper's enumerator object itself, not its Current value.
				yield return ie;
			}
		}	

	}	// CloseLoginResponse
