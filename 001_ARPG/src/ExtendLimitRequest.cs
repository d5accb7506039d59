/*
 * Builds a session-bound request that sends an extend type and a consume type to ExtendLimit.do,
 * and holds the reply in a single SSvExtendLimit. Create wires the builder and the response
 * factory into the base delegates, and RequestFactory supplies NetworkContext.baseURL.
 * ExtendLimitResponse.ParseResponse steps the generated parser and records any exception instead
 * of throwing it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ServerWebRequestDefine;

public class ExtendLimitRequest : ServerWebRequestFunctions
{
	public int extend_type;
	public int consume_type;
	private ExtendLimitRequest(int extend_type,int consume_type)
	{
		this.ReqFactoryDelegate = this.RequestFactory;
		this.RespFactoryDelegate = ResponseFactory;
		this.extend_type = extend_type;
		this.consume_type = consume_type;
	}
	public static ExtendLimitRequest Create(int extend_type,int consume_type)
	{
		return new ExtendLimitRequest(extend_type,consume_type);
	}

	//Wraps the request
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs,string stBaseURL)
	{
		string URL = stBaseURL + "ExtendLimit.do";
		WWWForm form = new WWWForm();
		// Both values go out as decimal strings, extend_type first; Create(2, 1) yields fields "2"
		// and "1".
		form.AddField("extend_type",this.extend_type.ToString());
		form.AddField("consume_type",this.consume_type.ToString());
		var req = new ServerWebRequest(URL, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal,"ExtendLimit",funcs);
		// Marked as requiring a session and, like the others, as not a POST.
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
		return new ExtendLimitResponse();
	}
}


[System.Serializable]
public class ExtendLimitResponse : ServerWebResponse
{
	public SSvExtendLimit dat;

	public ExtendLimitResponse()
	{
		// dat starts as an empty SSvExtendLimit rather than null, so it can be read before
		// parsing.
		this.dat = new SSvExtendLimit();
		this.__type = "ExtendLimit";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		var en = ServerResponseParseHelper.ParseClass_ExtendLimitResponse(dictionary, this);
		while (true)
		{
			try
			{
				// A parser exception is kept via SetException and stops iteration; it is not
				// rethrown from here.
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
