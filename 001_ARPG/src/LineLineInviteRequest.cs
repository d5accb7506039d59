/*
 * Builds the LINE invite call, which sends an inviter id and a target id, both as strings, and
 * defines the four-field result. Create stores the two ids and the constructor registers both
 * factories. RequestFactory_Common puts the ids into the form and marks the request with
 * sessionExist true against the https form of baseURL. ParseResponse steps the generated helper
 * and turns any exception into SetException.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LineLineInviteRequest : ServerWebRequestFunctions
{
	// Request パラメータ
	public string inviter_user_id;
	public string target_user_id;

	// Constructor
	private LineLineInviteRequest(string inviter_user_id, string target_user_id)
	{
		// Set Factory to base class members.
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);

		// The ids are read when RequestFactory_Common runs, so the public fields can still be
		// changed after Create.
		this.inviter_user_id = inviter_user_id;
		this.target_user_id = target_user_id;
	}
	public static LineLineInviteRequest Create(string inviter_user_id, string target_user_id)
	{
		return new LineLineInviteRequest(inviter_user_id, target_user_id);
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
		string url = stBaseURL + "line/LineInvite.do";
		// Set POST/GET parameter
		WWWForm param = new WWWForm();
		param.AddField("inviter_user_id", inviter_user_id);
		// Both ids are strings and are added as given, with no conversion.
		param.AddField("target_user_id", target_user_id);
		
		ServerWebRequest request = new ServerWebRequest(url, param, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "LineLineInvite", funcs);
		// sessionExist true matches the other LINE requests here, while the two login calls set it
		// to false.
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
		// "http:" is swapped for "https:" before "line/LineInvite.do" is appended.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL.Replace("http:", "https:"));
	}

	// ResponseFactory
	public static ServerWebResponse ResponseFactory()
	{
		return new LineLineInviteResponse();
	}
}// LineLineInviteRequest




	[System.Serializable]
	public class LineLineInviteResponse : ServerWebResponse
	{
		// 招待リクエスト結果
		public int is_success;	// 成否 1:成功 0:失敗（本人が存在しない or すでに招待状を送れない状態）
		public int invitation_number;	// 現在の招待数
		public int is_reward;	// 報酬の付与 1:付与 0:無し
		public int is_already;	// ハートの送信状態 1:送信済 0:未送信

		public LineLineInviteResponse(): base()
		{
			// All four fields start at 0, which the field comments read as failure, no reward and
			// not sent, and they keep that value for any key the parse leaves unset.
			is_success = 0;
			invitation_number = 0;
			is_reward = 0;
			is_already = 0;
			__type = "LineLineInvite";
		}


		public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
		{
			System.Collections.IEnumerator ie = ServerResponseParseHelper.ParseClass_LineLineInviteResponse(dictionary, this);
			// The first helper exception is stored with SetException and ends iteration. A normal
			// end of the helper ends it too.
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

	}	// LineLineInviteResponse
