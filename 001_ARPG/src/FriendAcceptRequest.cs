/*
 * Builds a session-bound request that sends a list of ids to FriendAccept.do, and defines a
 * response holding an int array. Create stores the ids and wires RequestFactory and
 * ResponseFactory into the base delegates. RequestFactory_Common repeats the "ids" field once per
 * element. FriendAcceptResponse.ParseResponse steps the generated parser, turning a thrown
 * exception into stored state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ServerWebRequestDefine;

public class FriendAcceptRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// May be null or empty; in either case the form is sent with no ids field at all.
	/// </summary>
	public long[] ids;
	private FriendAcceptRequest(long[] ids)
	{
		this.ReqFactoryDelegate = this.RequestFactory;
		this.RespFactoryDelegate = ResponseFactory;
		this.ids = ids;
	}
	public static FriendAcceptRequest Create(long[] ids)
	{
		return new FriendAcceptRequest(ids);
	}

	//Wraps the request
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs,string stBaseURL)
	{
		string URL = stBaseURL + "FriendAccept.do";
		WWWForm form = new WWWForm();
		if (ids != null && ids.Length > 0)
		{
			foreach(var item in ids)
			{
				// Every id goes under the same key, so {5, 9} produces two "ids" entries, "5" then
				// "9". Duplicates are sent as given.
				form.AddField("ids",item.ToString());
			}
		}
		var req = new ServerWebRequest(URL, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"FriendAccept",funcs);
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
		return new FriendAcceptResponse();
	}
}


[System.Serializable]
public class FriendAcceptResponse : ServerWebResponse
{
	public int[] datas;

	public FriendAcceptResponse()
	{
		// datas starts null, so readers must check it before use.
		this.datas = null;
		this.__type = "FriendAccept";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		var en = ServerResponseParseHelper.ParseClass_FriendAcceptResponse(dictionary, this);
		while (true)
		{
			try
			{
				// MoveNext is the only call in the try, since yield return cannot appear inside a
				// try with a catch. A failure is saved with SetException and ends the loop.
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
