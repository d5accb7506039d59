/*
 * Builds a session-bound request that sends a list of ids to FriendRemove.do, and defines a
 * response holding an int array. Create stores the ids and wires RequestFactory and
 * ResponseFactory into the base delegates. RequestFactory_Common adds one "ids" field per element
 * under NetworkContext.baseURL. FriendRemoveResponse.ParseResponse steps the generated parser and
 * converts exceptions into stored state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ServerWebRequestDefine;

public class FriendRemoveRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// Null or empty is accepted and simply sends a form with no ids field.
	/// </summary>
	public long[] ids;
	private FriendRemoveRequest(long[] ids)
	{
		this.ReqFactoryDelegate = this.RequestFactory;
		this.RespFactoryDelegate = ResponseFactory;
		this.ids = ids;
	}
	public static FriendRemoveRequest Create(long[] ids)
	{
		return new FriendRemoveRequest(ids);
	}

	//Wraps the request
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs,string stBaseURL)
	{
		string URL = stBaseURL + "FriendRemove.do";
		WWWForm form = new WWWForm();
		if (ids != null && ids.Length > 0)
		{
			foreach(var item in ids)
			{
				// One "ids" entry per element, in array order; {12, 4} sends "12" then "4", and
				// repeats are not removed.
				form.AddField("ids",item.ToString());
			}
		}
		var req = new ServerWebRequest(URL, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"FriendRemove",funcs);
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
		return new FriendRemoveResponse();
	}
}


[System.Serializable]
public class FriendRemoveResponse : ServerWebResponse
{
	public int[] datas;

	public FriendRemoveResponse()
	{
		// datas starts null, so readers must check it before use.
		this.datas = null;
		this.__type = "FriendRemove";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		var en = ServerResponseParseHelper.ParseClass_FriendRemoveResponse(dictionary, this);
		while (true)
		{
			try
			{
				// MoveNext alone is in the try, since a yield cannot be placed inside a try with a
				// catch. Any exception is stored with SetException and ends the loop.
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
