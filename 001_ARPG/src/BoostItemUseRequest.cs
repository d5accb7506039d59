/*
 * Asks the server to start a story entry by its ID using a boost item, and receives the boost
 * start time and title. Create goes through the private constructor, which stores id and points
 * the inherited delegates at RequestFactory and ResponseFactory. RequestFactory_Common sends id as
 * decimal text to BoostItemUse.do. BoostItemUseResponse is filled from a dictionary by the parse
 * helper.
 */
using UnityEngine;

/// <summary>
/// 陣ブーストアイテムを使用して開始
/// </summary>
public class BoostItemUseRequest : ServerWebRequestFunctions
{
	public int id;	// 陣ストーリーID
	
	private BoostItemUseRequest(
		int id	// 陣ストーリーID
	)
	{
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);
		
		this.id = id;
	}

	public static BoostItemUseRequest Create(
		int id	// 陣ストーリーID
	)
	{
		return new BoostItemUseRequest(id);
	}
	
	public ServerWebRequest RequestFactory_Common(
		ServerResponseDelegate rspDelegate,
		ServerResponseDelegate rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs,
		string stBaseURL)
	{
		string url = stBaseURL + "BoostItemUse.do";
		WWWForm form = new WWWForm();
		
		// id is the only form field; e.g. 105 is sent as "105".
		form.AddField("id", this.id.ToString());
		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "BoostItemUse", funcs);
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
		// Fixes the base URL to NetworkContext.baseURL.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new BoostItemUseResponse();
	}
}

/// <summary>
/// 陣ブーストアイテムを使用して開始
/// 最後のレスポンス要素
/// </summary>
[System.Serializable]
public class BoostItemUseResponse : ServerWebResponse
{
	public long boost_time;	// 陣ブーストスタート時のUnixTime(string)【デフォルト : 0】
	public string boost_title;	// 陣ブーストメッセージ文字列【デフォルト : null】

	
	public BoostItemUseResponse()
	{
		// boost_time is a long and starts at 0L; boost_title starts as an empty string. Both stay
		// that way until ParseResponse writes them.
		this.boost_time = 0L;
		this.boost_title = string.Empty;
		this.__type = "BoostItemUse";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator __e = ServerResponseParseHelper.ParseClass_BoostItemUseResponse(dictionary, this);
		// The try wraps only MoveNext, because C# rejects a yield inside a try with a catch.
		// Exceptions go to SetException and stop the iteration.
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
