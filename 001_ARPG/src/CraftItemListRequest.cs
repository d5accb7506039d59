/*
 * Builds the request for the craftable item list of one item type. Create stores the type,
 * RequestFactory_Common appends CraftItemList.do to the base URL and sends the type as the only
 * form field, and ResponseFactory hands back an empty CraftItemListResponse to parse the reply
 * into.
 */
using UnityEngine;

public class CraftItemListRequest : ServerWebRequestFunctions
{
	public int type                                ;	//アイテムタイプ 1:配布アイテム 2:納品箱
	
	/// <summary>
	/// Private, so Create is the only way in; it binds both factory delegates so the instance is
	/// ready to use as soon as it is made.
	/// </summary>
	private CraftItemListRequest( int type)
	{
		ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
		this.type = type;
	}
	
	public static CraftItemListRequest Create( int type)
	{
		return new CraftItemListRequest(type)
		;
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		// No separator is added, so the base URL must end with one.
		string url = stBaseURL + "CraftItemList.do";

		WWWForm form = new WWWForm();
		// Sent as decimal text without validation, so an unlisted value such as 0 still goes out.
		form.AddField("type",type.ToString());
		
		ServerWebRequest request = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "CraftItemList", funcs);
		request.sessionExist = true;
		request.ServerType = SERVER_TYPE.SIM;
		request.isHttpMethodPOST = false;		// Request_UserSignature() 使うのでGET
		return request;
	}
	
	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		// Reads NetworkContext.baseURL at build time.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}
	
	public static ServerWebResponse ResponseFactory()
	{
		return new CraftItemListResponse();
	}
}
