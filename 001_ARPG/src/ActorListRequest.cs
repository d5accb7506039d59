/*
 * Builds the session-carrying, non-POST request for the ActorList.do endpoint on the SIM server
 * and supplies the matching ActorListResponse factory. Outside callers get an instance only
 * through Create, because the constructor is private. The constructor hands RequestFactory and
 * ResponseFactory to the base delegates. RequestFactory then takes the current base URL and passes
 * it to RequestFactory_Common, which appends the endpoint name and sends an empty form.
 */
using UnityEngine;

/** リクエストにセッションを含む */
public class ActorListRequest : ServerWebRequestFunctions
{
	private ActorListRequest()
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
	}
	public static ActorListRequest Create()
	{
		return new ActorListRequest();
	}
	
	
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, 
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs,
		string stBaseURL)
	{
		string stUrl  = stBaseURL + "ActorList.do";
		WWWForm form = new WWWForm();
		ServerWebRequest req = new ServerWebRequest(stUrl, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "ActorList", funcs);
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
		return new ActorListResponse();
	}
	
}
