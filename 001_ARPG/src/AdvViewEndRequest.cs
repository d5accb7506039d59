/*
 * Asks the server to close out an adventure dungeon identified by dungeon_id, and supplies the
 * object its reply is parsed into. Create is the only way to build an instance, because the
 * constructor is private. The constructor binds RequestFactory and ResponseFactory to the
 * inherited delegates. The caller then uses those delegates to get a ServerWebRequest aimed at
 * AdvViewEnd.do, with dungeon_id as its one form field, plus a blank AdvViewEndResponse.
 * ParseResponse fills that response from a dictionary, and any parser exception is stored through
 * SetException instead of being thrown.
 */
using UnityEngine;

/// <summary>
/// アドベンチャーダンジョン終了による報酬受け取りリクエスト
/// </summary>
public class AdvViewEndRequest : ServerWebRequestFunctions
{
	public int dungeon_id;
	
	private AdvViewEndRequest(
		int dungeon_id	// ダンジョンID
	)
	{
		// Both delegates point at this instance's methods, so they must be set before anything
		// reads ReqFactoryDelegate or RespFactoryDelegate.
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);
		
		this.dungeon_id = dungeon_id;
	}

	public static AdvViewEndRequest Create(
		int dungeon_id	// ダンジョンID
	)
	{
		return new AdvViewEndRequest(dungeon_id);
	}
	
	public ServerWebRequest RequestFactory_Common(
		ServerResponseDelegate rspDelegate,
		ServerResponseDelegate rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs,
		string stBaseURL)
	{
		// The base is joined by plain concatenation, with no separator added, so it must already
		// end in one.
		string url = stBaseURL + "AdvViewEnd.do";
		WWWForm form = new WWWForm();
		
		// The int goes out as decimal text, e.g. dungeon_id 12 is sent as "12".
		form.AddField("dungeon_id", this.dungeon_id.ToString());
		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "AdvViewEnd", funcs);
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
		// Fixes the base to NetworkContext.baseURL; RequestFactory_Common takes the base as a
		// parameter, so another base can be used without a new class.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new AdvViewEndResponse();
	}
}

/// <summary>
/// アドベンチャーダンジョン終了による報酬受け取りレスポンス
/// 最後のレスポンス要素
/// </summary>
[System.Serializable]
public class AdvViewEndResponse : ServerWebResponse
{
	public int is_success;

	
	public AdvViewEndResponse()
	{
		// is_success stays 0 until ParseResponse writes a value.
		this.is_success = 0;
		this.__type = "AdvViewEnd";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator __e = ServerResponseParseHelper.ParseClass_AdvViewEndResponse(dictionary, this);
		// C# does not allow yield return inside a try block that has a catch clause. So only
		// MoveNext runs inside the try, and the yield comes after it; an exception ends the loop
		// early.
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
