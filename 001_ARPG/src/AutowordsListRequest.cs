/*
 * Fetches the list of template messages, taking no parameters, and supplies an
 * AutowordsListResponse to hold the returned awords array. Create builds the instance through the
 * private constructor, which binds the inherited request and response delegates. The request goes
 * to AutowordsList.do with an empty form.
 */
using UnityEngine;

/// <summary>
/// 定型文一覧
/// </summary>
public class AutowordsListRequest : ServerWebRequestFunctions
{
	
	private AutowordsListRequest(
	)
	{
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);
	}

	public static AutowordsListRequest Create(
	)
	{
		return new AutowordsListRequest();
	}
	
	public ServerWebRequest RequestFactory_Common(
		ServerResponseDelegate rspDelegate,
		ServerResponseDelegate rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs,
		string stBaseURL)
	{
		string url = stBaseURL + "AutowordsList.do";
		// The form stays empty, but it is still passed to ServerWebRequest just like the forms
		// that carry fields.
		WWWForm form = new WWWForm();
		
		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "AutowordsList", funcs);
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		
		
		return req;
	}

	public ServerWebRequest RequestFactory(
		ServerResponseDelegate rspDelegate,
		ServerResponseDelegate rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs)
	{
		// Supplies NetworkContext.baseURL as the base for the shared builder.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new AutowordsListResponse();
	}
}

/// <summary>
/// 定型文一覧
/// 最後のレスポンス要素
/// </summary>
[System.Serializable]
public class AutowordsListResponse : ServerWebResponse
{
	public SSvAutoWord[] awords;

	
	public AutowordsListResponse()
	{
		// awords is null until parsing, so an empty list and a reply that was never parsed must be
		// told apart by checking for null.
		this.awords = null;
		this.__type = "AutowordsList";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator __e = ServerResponseParseHelper.ParseClass_AutowordsListResponse(dictionary, this);
		// Successful steps yield the inner enumerator. A thrown exception is recorded through
		// SetException and ends the loop.
		while(true)
		{
			try {
				if (!__e.MoveNext())
				{
					break;
				}
			} catch (System.Exception __ex) {
				SetException( __ex );
				break;
			}
			yield return __e;
		}
	}
}
