/*
 * Builds a session-bound request that sends a list of ids to FriendOffere.do, and defines a
 * response holding a single int. Create stores the ids and wires RequestFactory and
 * ResponseFactory into the base delegates. RequestFactory_Common writes one "ids" field per
 * element. FriendOffereResponse.ParseResponse steps the generated parser and stores any exception.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ServerWebRequestDefine;

public class FriendOffereRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// Null or empty produces a form without any ids field.
	/// </summary>
	public long[] ids;
	private FriendOffereRequest(long[] ids)
	{
		this.ReqFactoryDelegate = this.RequestFactory;
		this.RespFactoryDelegate = ResponseFactory;
		this.ids = ids;
	}
	public static FriendOffereRequest Create(long[] ids)
	{
		return new FriendOffereRequest(ids);
	}

	//Wraps the request
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs,string stBaseURL)
	{
		string URL = stBaseURL + "FriendOffere.do";
		WWWForm form = new WWWForm();
		if (ids != null && ids.Length > 0)
		{
			foreach(var item in ids)
			{
				// Each element becomes its own "ids" entry; {7, 9} sends "7" then "9".
				form.AddField("ids",item.ToString());
			}
		}
		var req = new ServerWebRequest(URL, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"FriendOffere",funcs);
		req.sessionExist = true;
		// isHttpMethodPOST is not set here, so it keeps whatever value ServerWebRequest's
		// constructor gives it.
		req.ServerType = SERVER_TYPE.SIM;
		return req;
	}


	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,ServerWebRequestFunctions funcs)
	{
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,funcs,NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new FriendOffereResponse();
	}
}


/// <summary>
/// Unlike the other responses shown, this class has no Serializable attribute, and it holds a
/// single int rather than an array.
/// </summary>
public class FriendOffereResponse : ServerWebResponse
{
	public int results;

	public FriendOffereResponse()
	{
		// results defaults to 0, so a zero before parsing does not come from the server.
		this.results = 0;
		this.__type = "FriendOffere";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		var en = ServerResponseParseHelper.ParseClass_FriendOffereResponse(dictionary, this);
		while (true)
		{
			try
			{
				// The try holds only MoveNext, because yield return may not appear in a try with a
				// catch. Exceptions are stored and end the loop.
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
