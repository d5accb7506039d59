/*
 * Builds the account registration call and its response type. Create stores uuid, platform and
 * bank_platform_user_id. RequestFactory takes NetworkContext.commonURL, switches it to https, and
 * appends "common/RegistAccount.do", so this request goes to a different base from the other
 * requests here, which all use baseURL. CommonRegistAccountResponse holds the returned account_id,
 * which ServerResponseParseHelper fills through ParseResponse.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CommonRegistAccountRequest : ServerWebRequestFunctions
{
	// Request パラメータ
	/// <summary>
	/// 機種一意のID
	/// </summary>
	public string uuid;
	/// <summary>
	/// 遊んでいるプラットフォーム(AAS/CoreAPIから取得できる値)
	/// </summary>
	public int platform;
	/// <summary>
	/// 課金基盤のユーザID
	/// </summary>
	public string bank_platform_user_id;

	// Constructor
	private CommonRegistAccountRequest(string uuid, int platform, string bank_platform_user_id)
	{
		// Set Factory to base class members.
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		// Registering both delegates here means the base class can build the request and an empty
		// response from the instance alone.
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);

		this.uuid = uuid;
		this.platform = platform;
		this.bank_platform_user_id = bank_platform_user_id;
	}
	public static CommonRegistAccountRequest Create(string uuid, int platform, string bank_platform_user_id)
	{
		return new CommonRegistAccountRequest(uuid, platform, bank_platform_user_id);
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
		string url = stBaseURL + "common/RegistAccount.do";
		// Set POST/GET parameter
		WWWForm param = new WWWForm();
		param.AddField("uuid", uuid);
		// platform is sent as its decimal text, so 2 becomes "2".
		param.AddField("platform", platform.ToString());
		param.AddField("bank_platform_user_id", bank_platform_user_id);
		
		ServerWebRequest request = new ServerWebRequest(url, param, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "CommonRegistAccount", funcs);
		// sessionExist is false here, as in the two login calls, while the LINE calls in this
		// program set it to true.
		request.sessionExist = false;
		// isHttpMethodPOST is never assigned in this factory, so the request keeps the value
		// ServerWebRequest gives it.
		request.ServerType = SERVER_TYPE.SIM;

		return request;
	}
	public ServerWebRequest RequestFactory(
		ServerResponseDelegate rspDelegate, 
		ServerResponseDelegate rspErrDelegate, 
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler, 
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs)
	{
		// commonURL is used here instead of baseURL, and it gets the same http-to-https rewrite.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.commonURL.Replace("http:", "https:"));
	}

	// ResponseFactory
	public static ServerWebResponse ResponseFactory()
	{
		return new CommonRegistAccountResponse();
	}
}// CommonRegistAccountRequest




	/// <summary>
	/// This is the only response class here without the System.Serializable attribute.
	/// </summary>
	public class CommonRegistAccountResponse : ServerWebResponse
	{
		// 新規のユーザー登録
		/// <summary>
		/// 暗号化されたID
		/// </summary>
		public string account_id;

		public CommonRegistAccountResponse(): base()
		{
			// account_id starts as an empty string, so code that reads it before parsing gets ""
			// rather than null.
			account_id = string.Empty;
			__type = "CommonRegistAccount";
		}


		public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
		{
			System.Collections.IEnumerator ie = ServerResponseParseHelper.ParseClass_CommonRegistAccountResponse(dictionary, this);
			// A helper exception is caught around MoveNext, stored with SetException, and ends the
			// loop. The yield stays outside the try because C# forbids yield return inside a try
			// that has a catch.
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

	}	// CommonRegistAccountResponse
