/*
 * Builds a session-bound request that sends one integer uid to FriendOfferRemove.do, and defines a
 * response holding an int array. Create stores the uid and wires RequestFactory and
 * ResponseFactory into the base delegates. RequestFactory_Common sends the uid as a single form
 * field under NetworkContext.baseURL. ParseResponse steps the generated parser and records any
 * exception.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ServerWebRequestDefine;

public class FriendOfferRemoveRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// Unlike the ids arrays used by the other friend requests, this is a single int, sent as one
	/// field.
	/// </summary>
	public int uid;
	private FriendOfferRemoveRequest(int uid)
	{
		this.ReqFactoryDelegate = this.RequestFactory;
		this.RespFactoryDelegate = ResponseFactory;
		this.uid = uid;
	}
	public static FriendOfferRemoveRequest Create(int uid)
	{
		return new FriendOfferRemoveRequest(uid);
	}

	//Wraps the request
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs,string stBaseURL)
	{
		string URL = stBaseURL + "FriendOfferRemove.do";
		WWWForm form = new WWWForm();
		// Sent as a decimal string; uid 42 becomes "42", and zero or negative values are sent
		// unchanged.
		form.AddField("uid",uid.ToString());
		var req = new ServerWebRequest(URL, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"FriendOfferRemove",funcs);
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
		return new FriendOfferRemoveResponse();
	}
}


[System.Serializable]
public class FriendOfferRemoveResponse : ServerWebResponse
{
	public int[] datas;

	public FriendOfferRemoveResponse()
	{
		// datas starts null, so readers must allow for null.
		this.datas = null;
		this.__type = "FriendOfferRemove";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		var en = ServerResponseParseHelper.ParseClass_FriendOfferRemoveResponse(dictionary, this);
		while (true)
		{
			try
			{
				// MoveNext is isolated in the try because a yield cannot sit inside a try with a
				// catch. A thrown exception is saved with SetException and stops the loop.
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
