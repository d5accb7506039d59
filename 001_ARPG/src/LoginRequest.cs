/*
 * Builds the Login call and the response that holds the login data, the reboot time, the bonus
 * flag and the save data. Create stores the six request values, the constructor registers both
 * factories, and RequestFactory_Common writes all six to the form against the https form of
 * baseURL, with sessionExist false. LoginResponse starts with non-null defaults, and ParseResponse
 * fills it through ServerResponseParseHelper, storing any exception with SetException.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LoginRequest : ServerWebRequestFunctions
{
	// Request パラメータ
	/// <summary>
	/// 一意のログインID
	/// </summary>
	public string account;
	public string secure_id;
	/// <summary>
	/// ゲームチェックコード
	/// CheckProject.dllで使用されるコード
	/// </summary>
	public string check_code;
	/// <summary>
	/// 機種一意のID
	/// </summary>
	public string uuid;
	public int is_gmtool;
	public int platform;

	// Constructor
	private LoginRequest(string account, string secure_id, string check_code, string uuid, int is_gmtool, int platform)
	{
		// Set Factory to base class members.
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);

		// All six values are read only when RequestFactory_Common builds the form, so the public
		// fields can still be changed after Create.
		this.account = account;
		this.secure_id = secure_id;
		this.check_code = check_code;
		this.uuid = uuid;
		this.is_gmtool = is_gmtool;
		this.platform = platform;
	}
	public static LoginRequest Create(string account, string secure_id, string check_code, string uuid, int is_gmtool, int platform)
	{
		return new LoginRequest(account, secure_id, check_code, uuid, is_gmtool, platform);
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
		string url = stBaseURL + "Login.do";
		// Set POST/GET parameter
		WWWForm param = new WWWForm();
		param.AddField("account", account);
		param.AddField("secure_id", secure_id);
		param.AddField("check_code", check_code);
		param.AddField("uuid", uuid);
		// The two int fields, is_gmtool and platform, are sent as decimal text, so 1 becomes "1".
		param.AddField("is_gmtool", is_gmtool.ToString());
		param.AddField("platform", platform.ToString());
		
		ServerWebRequest request = new ServerWebRequest(url, param, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "Login", funcs);
		// sessionExist is false here, as it is for CloseLogin, while the LINE calls set it to
		// true.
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
		// "http:" becomes "https:" before "Login.do" is appended, and a base that already uses
		// https: is left unchanged.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL.Replace("http:", "https:"));
	}

	// ResponseFactory
	public static ServerWebResponse ResponseFactory()
	{
		return new LoginResponse();
	}
}// LoginRequest




	[System.Serializable]
	public class LoginResponse : ServerWebResponse
	{
		/// <summary>
		/// ログイン
		/// </summary>
		public SSvLogin login;
		public long reboot_tm;	// 管理ツールで規定の時間が来たときvalueを比較してリブート

		/// <summary>
		/// ログインボーナスが存在するか
		/// </summary>
		public sbyte is_login_bonus;

		/// <summary>
		/// セーブデータ
		/// </summary>
		public string savedata;

		public LoginResponse(): base()
		{
			// login starts as a new SSvLogin rather than null, unlike the array fields of other
			// responses, so it can be read before parsing without a null check.
			login = new SSvLogin();
			reboot_tm = 0L;
			// is_login_bonus is an sbyte and starts at 0, and reboot_tm starts at 0L.
			is_login_bonus = 0;
			savedata = string.Empty;

			
			__type = "Login";
		}


		public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
		{
			System.Collections.IEnumerator ie = ServerResponseParseHelper.ParseClass_LoginResponse(dictionary, this);
			// MoveNext is wrapped in try/catch with the yield outside it, because C# forbids yield
			// return in a try with a catch. A failure is recorded with SetException and ends the
			// loop.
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

	}	// LoginResponse
