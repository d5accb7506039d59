/*
 * Builds a parameterless, session-bound request to FriendOfferList.do, and defines a response
 * holding an array of SSvFriendData. The private constructor wires RequestFactory and
 * ResponseFactory into the base delegates, and RequestFactory supplies NetworkContext.baseURL.
 * FriendOfferListResponse.ParseResponse steps the generated parser and converts a thrown exception
 * into SetException.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ServerWebRequestDefine;

public class FriendOfferListRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// Nothing is captured, so every instance yields the same request.
	/// </summary>
	private FriendOfferListRequest()
	{
		this.ReqFactoryDelegate = this.RequestFactory;
		this.RespFactoryDelegate = ResponseFactory;
	}
	public static FriendOfferListRequest Create()
	{
		return new FriendOfferListRequest();
	}

	//Wraps the request
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs,string stBaseURL)
	{
		string URL = stBaseURL + "FriendOfferList.do";
		// An empty form is passed; the endpoint path alone distinguishes this call.
		WWWForm form = new WWWForm();
		var req = new ServerWebRequest(URL, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"FriendOfferList",funcs);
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
		return new FriendOfferListResponse();
	}
}


[System.Serializable]
public class FriendOfferListResponse : ServerWebResponse
{
	public SSvFriendData[] datas;

	public FriendOfferListResponse()
	{
		// datas begins null rather than empty, so readers need a null check.
		this.datas = null;
		this.__type = "FriendOfferList";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		var en = ServerResponseParseHelper.ParseClass_FriendOfferListResponse(dictionary, this);
		while (true)
		{
			try
			{
				// The try wraps only MoveNext, because yield return is not allowed inside a try
				// that has a catch. Any exception ends the loop after being stored.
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
