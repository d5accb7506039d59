/*
 * Fetches the story selection screen with no parameters and supplies a HomeStoryResponse to hold
 * the returned node_list. Create builds the instance through the private constructor, which wires
 * the inherited request and response delegates. The request goes to HomeStory.do with an empty
 * form.
 */
using UnityEngine;

/// <summary>
/// 陣ストーリ選択画面取得リクエスト
/// </summary>
public class HomeStoryRequest : ServerWebRequestFunctions
{
	
	private HomeStoryRequest(
	)
	{
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);
	}

	public static HomeStoryRequest Create(
	)
	{
		return new HomeStoryRequest();
	}
	
	public ServerWebRequest RequestFactory_Common(
		ServerResponseDelegate rspDelegate,
		ServerResponseDelegate rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs,
		string stBaseURL)
	{
		string url = stBaseURL + "HomeStory.do";
		// No fields are added, so the form goes to ServerWebRequest empty.
		WWWForm form = new WWWForm();
		
		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "HomeStory", funcs);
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
		// Supplies NetworkContext.baseURL as the base.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new HomeStoryResponse();
	}
}

/// <summary>
/// 陣ストーリ選択画面取得レスポンス
/// 最後のレスポンス要素
/// </summary>
[System.Serializable]
public class HomeStoryResponse : ServerWebResponse
{
	public SSvStoryTopNode[] node_list;

	
	public HomeStoryResponse()
	{
		// node_list is null until parsing, so readers must check for null before iterating it.
		this.node_list = null;
		this.__type = "HomeStory";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator __e = ServerResponseParseHelper.ParseClass_HomeStoryResponse(dictionary, this);
		// Only MoveNext is inside the try, as C# requires. An exception goes to SetException and
		// ends the loop.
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
