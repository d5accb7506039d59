/*
 * Builds a parameterless, session-bound request to FriendOffered.do, and defines a response
 * holding an array of SSvFriendData. The private constructor wires RequestFactory and
 * ResponseFactory into the base delegates, and RequestFactory supplies NetworkContext.baseURL.
 * FriendOfferedResponse.ParseResponse steps the generated parser and records any thrown exception.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ServerWebRequestDefine;

public class FriendOfferedRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// No state is captured, so every instance builds the same request.
	/// </summary>
	private FriendOfferedRequest()
	{
		this.ReqFactoryDelegate = this.RequestFactory;
		this.RespFactoryDelegate = ResponseFactory;
	}
	public static FriendOfferedRequest Create()
	{
		return new FriendOfferedRequest();
	}

	//Wraps the request
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs,string stBaseURL)
	{
		string URL = stBaseURL + "FriendOffered.do";
		// No fields are added; the endpoint name alone identifies this call.
		WWWForm form = new WWWForm();
		var req = new ServerWebRequest(URL, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"FriendOffered",funcs);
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
		return new FriendOfferedResponse();
	}
}


[System.Serializable]
public class FriendOfferedResponse : ServerWebResponse
{
	public SSvFriendData[] datas;

	public FriendOfferedResponse()
	{
		// datas starts null, so callers must treat null separately from an empty list.
		this.datas = null;
		this.__type = "FriendOffered";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		var en = ServerResponseParseHelper.ParseClass_FriendOfferedResponse(dictionary, this);
		while (true)
		{
			try
			{
				// Only MoveNext is guarded, because C# forbids yield return inside a try with a
				// catch. A failure is saved through SetException and stops iteration.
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
