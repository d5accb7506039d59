/*
 * Builds the LineComeback call, which sends an access token, a target user id and a target aid,
 * and defines the three-flag result it is parsed into. Create stores the values and the
 * constructor registers both factories. When RequestFactory runs, it puts the stored fields into a
 * form and marks the request with sessionExist true, SIM and isHttpMethodPOST false, against the
 * https form of baseURL. ParseResponse steps the generated parse helper and turns any exception
 * into SetException.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LineLineComebackRequest : ServerWebRequestFunctions
{
	// Request パラメータ
	public string request_access_token;	// LINEGAME からもらった token
	public int target_user_id;	// 招待先のLINE上のID
	public string target_line_aid;	// 招待先のLineでのaid

	// Constructor
	private LineLineComebackRequest(string request_access_token, int target_user_id, string target_line_aid)
	{
		// Set Factory to base class members.
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		// The delegates capture this instance, so RequestFactory later reads whatever values the
		// public fields hold at that time.
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);

		this.request_access_token = request_access_token;
		this.target_user_id = target_user_id;
		this.target_line_aid = target_line_aid;
	}
	public static LineLineComebackRequest Create(string request_access_token, int target_user_id, string target_line_aid)
	{
		return new LineLineComebackRequest(request_access_token, target_user_id, target_line_aid);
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
		string url = stBaseURL + "line/LineComeback.do";
		// Set POST/GET parameter
		WWWForm param = new WWWForm();
		param.AddField("request_access_token", request_access_token);
		// target_user_id is an int sent as decimal text, while target_line_aid is a string sent as
		// given.
		param.AddField("target_user_id", target_user_id.ToString());
		param.AddField("target_line_aid", target_line_aid);
		
		ServerWebRequest request = new ServerWebRequest(url, param, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "LineLineComeback", funcs);
		// sessionExist is true for this request, unlike the two login calls, which set it to
		// false.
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
		// The "http:" to "https:" rewrite happens before RequestFactory_Common appends
		// "line/LineComeback.do".
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL.Replace("http:", "https:"));
	}

	// ResponseFactory
	public static ServerWebResponse ResponseFactory()
	{
		return new LineLineComebackResponse();
	}
}// LineLineComebackRequest




	[System.Serializable]
	public class LineLineComebackResponse : ServerWebResponse
	{
		// 友達の復活リクエスト結果
		public int is_success;	// 成否 1:成功 0:失敗（本人が存在しない or すでに復活リクエストを返している）
		public int is_already;	// ハートの送信状態 1:送信済 0:未送信
		public int state;	// 遊んでいるかどうか 0:被招待者はやってない 1:Lineでやっている中 2:簡単ログインでやっている中

		public LineLineComebackResponse(): base()
		{
			// Every flag starts at 0, which by the field comments means failure, not sent and not
			// playing, until parsing overwrites it.
			is_success = 0;
			is_already = 0;
			state = 0;
			__type = "LineLineComeback";
		}


		public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
		{
			System.Collections.IEnumerator ie = ServerResponseParseHelper.ParseClass_LineLineComebackResponse(dictionary, this);
			// The loop stops either when the helper finishes or at the first exception, which is
			// kept through SetException rather than thrown.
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

	}	// LineLineComebackResponse
