/*
 * Builds the LineGoobJob call, which sends a count and the target user ids, and its reward
 * response. Create stores both values and the constructor registers the factories. RequestFactory
 * uses NetworkContext.baseURL without the https rewrite, and RequestFactory_Common writes each id
 * as a repeated "good_user_id" field. LineLineGoobJobResponse holds item, num and
 * reward_data_list, which ParseResponse fills through the generated helper.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LineLineGoobJobRequest : ServerWebRequestFunctions
{
	// Request パラメータ
	public int good_user_num;	// Good送信先指定数
	public int[] good_user_id;	// そのID

	// Constructor
	private LineLineGoobJobRequest(int good_user_num, int[] good_user_id)
	{
		// Set Factory to base class members.
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);

		// good_user_num is not derived from good_user_id, so the caller keeps the count and the
		// array length in step.
		this.good_user_num = good_user_num;
		this.good_user_id = good_user_id;
	}
	public static LineLineGoobJobRequest Create(int good_user_num, int[] good_user_id)
	{
		return new LineLineGoobJobRequest(good_user_num, good_user_id);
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
		string url = stBaseURL + "line/LineGoobJob.do";
		// Set POST/GET parameter
		WWWForm param = new WWWForm();
		param.AddField("good_user_num", good_user_num.ToString());
		// A null or empty array sends no good_user_id field. For [5, 9] the form gets
		// good_user_id=5 and good_user_id=9.
		if(good_user_id != null && good_user_id.Length > 0){
			foreach(int v in good_user_id)
				param.AddField("good_user_id", v.ToString());
		}
		
		ServerWebRequest request = new ServerWebRequest(url, param, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "LineLineGoobJob", funcs);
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
		// baseURL is passed unchanged, so this request keeps whatever scheme the base has.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	// ResponseFactory
	public static ServerWebResponse ResponseFactory()
	{
		return new LineLineGoobJobResponse();
	}
}// LineLineGoobJobRequest




	[System.Serializable]
	public class LineLineGoobJobResponse : ServerWebResponse
	{
		// Goodボタン送信結果
		public int item;	// Goodボタンの送信報酬
		public int num;	// 個数
		public SSvRewardData[] reward_data_list;	// Goodボタンの送信報酬

		public LineLineGoobJobResponse(): base()
		{
			item = 0;
			num = 0;
			// reward_data_list is null until parsing, while item and num start at 0.
			reward_data_list = null;
			__type = "LineLineGoobJob";
		}


		public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
		{
			System.Collections.IEnumerator ie = ServerResponseParseHelper.ParseClass_LineLineGoobJobResponse(dictionary, this);
			// MoveNext is guarded by the try and yield is outside it, because C# does not allow
			// yield return inside a try that has a catch.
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

	}	// LineLineGoobJobResponse
