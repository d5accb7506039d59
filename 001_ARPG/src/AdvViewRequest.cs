/*
 * Builds the session-carrying, non-POST AdvView.do request for the SIM server with an empty form,
 * and supplies the AdvViewResponse factory. The constructor registers both factories with the base
 * delegates, so a caller only needs Create. RequestFactory reads NetworkContext.baseURL when it is
 * called, not when the object is created.
 */
using UnityEngine;

/** リクエストにセッションを含む */
public class AdvViewRequest : ServerWebRequestFunctions
{
	private AdvViewRequest()
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
	}
	public static AdvViewRequest Create()
	{
		return new AdvViewRequest();
	}
	
	
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, 
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs,
		string stBaseURL)
	{
		// Nothing is inserted before the endpoint name, so the base URL has to end with a
		// separator already.
		string stUrl  = stBaseURL + "AdvView.do";
		WWWForm form = new WWWForm();
		ServerWebRequest req = new ServerWebRequest(stUrl, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "AdvView", funcs);
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		
		req.isHttpMethodPOST = false;
		
		return req;		
	}
	
	
	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, 
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, 
			NetworkContext.baseURL);
	}
	public static ServerWebResponse ResponseFactory()
	{
		return new AdvViewResponse();
	}
	
}
