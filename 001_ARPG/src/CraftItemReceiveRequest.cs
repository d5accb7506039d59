/*
 * Builds the call that collects finished crafted items for one item type. Create stores the type,
 * RequestFactory_Common puts it in a one-field form sent to CraftItemReceive.do on a session-bound
 * SIM request, and ResponseFactory returns an empty CraftItemReceiveResponse for the reply.
 */
using UnityEngine;

public class CraftItemReceiveRequest : ServerWebRequestFunctions
{
	public int type                                ;	//アイテムタイプ 1:配布アイテム 2:納品箱
	
	/// <summary>
	/// Private, so Create is the only way in; both delegates are bound here so each instance can
	/// build its request and response pair.
	/// </summary>
	private CraftItemReceiveRequest( int type)
	{
		ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
		this.type = type;
	}
	
	public static CraftItemReceiveRequest Create( int type)
	{
		return new CraftItemReceiveRequest(type)
		;
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		// The endpoint name is appended directly, so the base URL must already end in a separator.
		string url = stBaseURL + "CraftItemReceive.do";

		WWWForm form = new WWWForm();
		// Decimal text with no range check, so any int is sent as given.
		form.AddField("type",type.ToString());
		
		ServerWebRequest request = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "CraftItemReceive", funcs);
		request.sessionExist = true;
		request.ServerType = SERVER_TYPE.SIM;
		request.isHttpMethodPOST = false;		// Request_UserSignature() 使うのでGET
		return request;
	}
	
	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		// Uses NetworkContext.baseURL as read when the request is built.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}
	
	public static ServerWebResponse ResponseFactory()
	{
		return new CraftItemReceiveResponse();
	}
}
