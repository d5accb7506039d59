/*
 * Builds the craft cancel call for one service type. Create stores the type and binds both factory
 * delegates, RequestFactory supplies the shared base URL, and RequestFactory_Common turns the
 * stored type into a one-field form on a session-bound SIM request. ResponseFactory supplies an
 * empty CraftItemCancelResponse for the reply to be parsed into.
 */
using UnityEngine;

public class CraftItemCancelRequest : ServerWebRequestFunctions
{
	public int type                                ;	//サービスタイプ 1:配布アイテム 2:納品箱
	
	/// <summary>
	/// Private, so instances come only from Create; binding both delegates here lets every instance
	/// produce its request and its matching empty response without further setup.
	/// </summary>
	private CraftItemCancelRequest( int type)
	{
		ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
		this.type = type;
	}
	
	public static CraftItemCancelRequest Create(int type)
	{
		return new CraftItemCancelRequest(type)
		;
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		// The endpoint name is appended with no separator added, so stBaseURL must already end
		// with one.
		string url = stBaseURL + "CraftItemCancel.do";

		WWWForm form = new WWWForm();
		// Sent as decimal text with no range check, so any int, such as 0 or 3, reaches the server
		// as given.
		form.AddField("type",type.ToString());
		
		ServerWebRequest request = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "CraftItemCancel", funcs);
		request.sessionExist = true;
		request.ServerType = SERVER_TYPE.SIM;
		request.isHttpMethodPOST = false;		// Request_UserSignature() 使うのでGET
		return request;
	}
	
	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		// Reads NetworkContext.baseURL at the moment the request is built; calling
		// RequestFactory_Common directly is how to target a different base.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}
	
	public static ServerWebResponse ResponseFactory()
	{
		return new CraftItemCancelResponse();
	}
}
