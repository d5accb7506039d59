/*
 * Requests the photo list for one request_type and holds the reply: the count owned, the upper
 * limit and an array of photo entries. The private constructor binds RequestFactory and
 * ResponseFactory to the inherited delegates, so whoever holds an instance from Create can build
 * the web request against NetworkContext.baseURL. The same holder gets a fresh AlbumResponse to
 * parse into. The only form field is request_type, written as decimal text.
 */
using UnityEngine;

/// <summary>
/// フォト一覧情報リクエスト
/// </summary>
public class AlbumRequest : ServerWebRequestFunctions
{
	public int request_type;	// 1: ゲスト以外の一覧、自分が持っている写真
	
	private AlbumRequest(
		int request_type	// 1: ゲスト以外の一覧、自分が持っている写真
	)
	{
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);
		
		this.request_type = request_type;
	}

	public static AlbumRequest Create(
		int request_type	// 1: ゲスト以外の一覧、自分が持っている写真
	)
	{
		return new AlbumRequest(request_type);
	}
	
	public ServerWebRequest RequestFactory_Common(
		ServerResponseDelegate rspDelegate,
		ServerResponseDelegate rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs,
		string stBaseURL)
	{
		// Plain concatenation, so the base must end in its separator; the result is base +
		// "Album.do".
		string url = stBaseURL + "Album.do";
		WWWForm form = new WWWForm();
		
		form.AddField("request_type", this.request_type.ToString());
		// "Album" is the same tag that AlbumResponse stores in __type.
		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "Album", funcs);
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
		// Passes the shared base URL; callers that need another base call RequestFactory_Common
		// directly.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new AlbumResponse();
	}
}

/// <summary>
/// フォト一覧情報レスポンス
/// 最後のレスポンス要素
/// </summary>
[System.Serializable]
public class AlbumResponse : ServerWebResponse
{
	public int total_num;	// 所持枚数
	public int max_num;	// 所持上限【デフォルト : 0】
	public SSvAlbumInfo[] info;	// フォト情報

	
	/// <summary>
	/// Before parsing, info is null and both counts are 0, so code reading the response must not
	/// index info until ParseResponse has filled it.
	/// </summary>
	public AlbumResponse()
	{
		this.total_num = 0;
		this.max_num = 0;
		this.info = null;
		this.__type = "Album";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator __e = ServerResponseParseHelper.ParseClass_AlbumResponse(dictionary, this);
		// Each successful step yields the inner enumerator itself. An exception during MoveNext
		// goes to SetException and stops the loop, so a failed parse ends quietly instead of
		// throwing.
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
