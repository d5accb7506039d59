/*
 * Builds the LINE friend list call, which takes no parameters, and defines the response holding
 * the returned friend_list array. The constructor only registers the request and response
 * factories. RequestFactory_Common sends an empty form to "line/LineFriendList.do" on the https
 * form of baseURL, with sessionExist true.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LineLineFriendListRequest : ServerWebRequestFunctions
{
	// Constructor
	private LineLineFriendListRequest()
	{
		// Set Factory to base class members.
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		// There are no request fields, so the constructor only wires the factories.
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);

	}
	public static LineLineFriendListRequest Create()
	{
		return new LineLineFriendListRequest();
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
		string url = stBaseURL + "line/LineFriendList.do";
		// Set POST/GET parameter
		WWWForm param = new WWWForm();

		ServerWebRequest request = new ServerWebRequest(url, param, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "LineLineFriendList", funcs);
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
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL.Replace("http:", "https:"));
	}

	// ResponseFactory
	public static ServerWebResponse ResponseFactory()
	{
		return new LineLineFriendListResponse();
	}
}// LineLineFriendListRequest




	[System.Serializable]
	public class LineLineFriendListResponse : ServerWebResponse
	{
		// Lineの友達一覧情報
		public SSvLineFriendData[] friend_list;

		public LineLineFriendListResponse(): base()
		{
			// friend_list stays null until parsing sets it, so callers need to handle null as well
			// as an empty array.
			friend_list = null;
			__type = "LineLineFriendList";
		}


		public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
		{
			System.Collections.IEnumerator ie = ServerResponseParseHelper.ParseClass_LineLineFriendListResponse(dictionary, this);
			// Exceptions from the helper's MoveNext are stored with SetException and end the loop.
			// They do not reach the code iterating this method.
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

	}	// LineLineFriendListResponse
