/*
 * Builds the workshop parameter query for one service type. Create stores the type and binds the
 * delegates, RequestFactory_Common sends the type as a form field to CraftParam.do on a
 * session-bound SIM request, and ResponseFactory returns an empty CraftParamResponse.
 */
using UnityEngine;

public class CraftParamRequest : ServerWebRequestFunctions
{
	public int type                                ;	//サービスタイプ 1:配布アイテム 2:納品箱
	
	/// <summary>
	/// Private, so Create is the only way in; both factory delegates are bound here.
	/// </summary>
	private CraftParamRequest( int type)
	{
		ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
		this.type = type;
	}
	
	public static CraftParamRequest Create( int type)
	{
		return new CraftParamRequest(type);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		// No separator is added between the base URL and the endpoint name.
		string url = stBaseURL + "CraftParam.do";

		WWWForm form = new WWWForm();
		// Sent as decimal text without validation.
		form.AddField("type",type.ToString());
		
		ServerWebRequest request = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "CraftParam", funcs);
		request.sessionExist = true;
		// This request makes no isHttpMethodPOST assignment, so it keeps whatever value
		// ServerWebRequest gives that field.
		request.ServerType = SERVER_TYPE.SIM;
		return request;
	}
	
	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		// Uses NetworkContext.baseURL as read at build time.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}
	
	public static ServerWebResponse ResponseFactory()
	{
		return new CraftParamResponse();
	}
}
