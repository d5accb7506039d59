/*
 * Builds a parameterless, session-bound request to FriendList.do, and defines a response holding
 * an array of SSvFriendData. The private constructor wires RequestFactory and ResponseFactory into
 * the base delegates. RequestFactory fills in NetworkContext.baseURL. ParseResponse advances the
 * generated parser and records any exception rather than letting it escape.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ServerWebRequestDefine;

public class FriendListRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// No arguments are captured, so each instance produces an identical request.
	/// </summary>
	private FriendListRequest()
	{
		this.ReqFactoryDelegate = this.RequestFactory;
		this.RespFactoryDelegate = ResponseFactory;
	}
	public static FriendListRequest Create()
	{
		return new FriendListRequest();
	}

	//Wraps the request
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs,string stBaseURL)
	{
		string URL = stBaseURL + "FriendList.do";
		// The form stays empty; only the endpoint name identifies this call.
		WWWForm form = new WWWForm();
		var req = new ServerWebRequest(URL, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"FriendList",funcs);
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		return req;
	}


	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,ServerWebRequestFunctions funcs)
	{
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,funcs,NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new FriendListResponse();
	}
}


[System.Serializable]
public class FriendListResponse : ServerWebResponse
{
	public SSvFriendData[] datas;

	public FriendListResponse()
	{
		// datas is null until something assigns it, so callers must handle null as well as an
		// empty array.
		this.datas = null;
		this.__type = "FriendList";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		var en = ServerResponseParseHelper.ParseClass_FriendListResponse(dictionary, this);
		while (true)
		{
			try
			{
				// Only MoveNext is guarded, because C# forbids yield return inside a try with a
				// catch. On failure the exception is stored and iteration stops.
				if (!en.MoveNext()) break;
			}
			catch (System.Exception e)
			{
				SetException(e);
				break;
			}
			yield return en;
		}
	}
}
