/*
 * Builds the craft time shortening call. Create captures a service type and a consume type, and
 * RequestFactory_Common sends both as form fields to CraftShortening.do on a session-bound SIM
 * request. ResponseFactory returns an empty CraftShorteningResponse for the reply.
 */
using UnityEngine;

public class CraftShorteningRequest : ServerWebRequestFunctions
{
	public int type                                ;	//サービスタイプ 1:配布アイテム 2:納品箱
	public int consume_type                        ;	//ショートニングタイプ 1:WP 2:AP

	
	/// <summary>
	/// Private, so Create is the only way in; both delegates are bound here so the instance can
	/// build its request and response.
	/// </summary>
	private CraftShorteningRequest( int type, int consume_type)
	{
		ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
		this.type = type;
		this.consume_type = consume_type;
	}
	
	public static CraftShorteningRequest Create( int type, int consume_type)
	{
		return new CraftShorteningRequest(type, consume_type);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		// The base URL must end with a separator, since none is inserted.
		string url = stBaseURL + "CraftShortening.do";

		WWWForm form = new WWWForm();
		// Both values go out as decimal text with no check against the documented 1/2 codes, so
		// consume_type 3 would be sent unchanged.
		form.AddField("type",type.ToString());
		form.AddField("consume_type",consume_type.ToString());
		
		ServerWebRequest request = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "CraftShortening", funcs);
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
		return new CraftShorteningResponse();
	}
}
