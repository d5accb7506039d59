/*
 * Builds a session-bound request that sends a list of ids to FriendOffer.do, and defines a
 * response whose rets array holds ints. Create stores the ids and wires RequestFactory and
 * ResponseFactory into the base delegates. RequestFactory_Common writes one "ids" field per
 * element. FriendOfferResponse.ParseResponse advances the generated parser and stores any
 * exception instead of throwing it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ServerWebRequestDefine;

public class FriendOfferRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// A null or empty array is allowed and results in a form with no ids field.
	/// </summary>
	public long[] ids;
	private FriendOfferRequest(long[] ids)
	{
		this.ReqFactoryDelegate = this.RequestFactory;
		this.RespFactoryDelegate = ResponseFactory;
		this.ids = ids;
	}
	public static FriendOfferRequest Create(long[] ids)
	{
		return new FriendOfferRequest(ids);
	}

	//Wraps the request
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs,string stBaseURL)
	{
		string URL = stBaseURL + "FriendOffer.do";
		WWWForm form = new WWWForm();
		if (ids != null && ids.Length > 0)
		{
			foreach(var item in ids)
			{
				// The key repeats per element, so {3, 3, 8} sends three "ids" entries, "3", "3"
				// and "8", in array order.
				form.AddField("ids",item.ToString());
			}
		}
		var req = new ServerWebRequest(URL, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"FriendOffer",funcs);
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
		return new FriendOfferResponse();
	}
}


[System.Serializable]
public class FriendOfferResponse : ServerWebResponse
{
	public int[] rets;

	public FriendOfferResponse()
	{
		// rets is null until assigned, so callers must check it before indexing.
		this.rets = null;
		this.__type = "FriendOffer";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		var en = ServerResponseParseHelper.ParseClass_FriendOfferResponse(dictionary, this);
		while (true)
		{
			try
			{
				// Only MoveNext is in the try, since C# rejects yield return inside a try with a
				// catch. An exception is recorded and ends the iteration.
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
