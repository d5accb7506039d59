/*
 * Builds the friend update call, which sends a count and a list of aids, and the response holding
 * the returned friend_list. Create stores both values and the constructor registers the request
 * and response factories. RequestFactory_Common writes the count as one field and each aid as its
 * own repeated "line_aid_list" field, then the request is sent to the https form of baseURL with
 * sessionExist true. ParseResponse steps the generated helper and records any exception with
 * SetException.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LineLineFriendUpdateRequest : ServerWebRequestFunctions
{
	// Request パラメータ
	public int line_aid_num;	// aid 取得数
	public string[] line_aid_list;	// aidのlist

	// Constructor
	private LineLineFriendUpdateRequest(int line_aid_num, string[] line_aid_list)
	{
		// Set Factory to base class members.
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);

		// line_aid_num is stored separately and never compared with line_aid_list.Length, so the
		// caller has to keep the two consistent.
		this.line_aid_num = line_aid_num;
		this.line_aid_list = line_aid_list;
	}
	public static LineLineFriendUpdateRequest Create(int line_aid_num, string[] line_aid_list)
	{
		return new LineLineFriendUpdateRequest(line_aid_num, line_aid_list);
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
		string url = stBaseURL + "line/LineFriendUpdate.do";
		// Set POST/GET parameter
		WWWForm param = new WWWForm();
		// The count is sent as given, so passing 3 with a two-element list still sends "3".
		param.AddField("line_aid_num", line_aid_num.ToString());
		// A null or empty list adds no line_aid_list field at all. Otherwise each element adds its
		// own field under the same key, so ["a","b"] gives line_aid_list=a and line_aid_list=b.
		if(line_aid_list != null && line_aid_list.Length > 0){
			foreach(string v in line_aid_list)
				param.AddField("line_aid_list", v.ToString());
		}
		
		ServerWebRequest request = new ServerWebRequest(url, param, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "LineLineFriendUpdate", funcs);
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
		// The https rewrite is applied before "line/LineFriendUpdate.do" is appended.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL.Replace("http:", "https:"));
	}

	// ResponseFactory
	public static ServerWebResponse ResponseFactory()
	{
		return new LineLineFriendUpdateResponse();
	}
}// LineLineFriendUpdateRequest




	[System.Serializable]
	public class LineLineFriendUpdateResponse : ServerWebResponse
	{
		// Lineの友達一覧情報
		public SSvLineFriendData[] friend_list;

		public LineLineFriendUpdateResponse(): base()
		{
			// friend_list is null until the helper sets it.
			friend_list = null;
			__type = "LineLineFriendUpdate";
		}


		public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
		{
			System.Collections.IEnumerator ie = ServerResponseParseHelper.ParseClass_LineLineFriendUpdateResponse(dictionary, this);
			// A helper exception is kept through SetException and stops the loop instead of
			// propagating.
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

	}	// LineLineFriendUpdateResponse
