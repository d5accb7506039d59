/*
 * Builds the LoginBonus call, which takes no parameters. The constructor registers RequestFactory
 * and ResponseFactory, RequestFactory passes NetworkContext.baseURL without the https rewrite, and
 * RequestFactory_Common sends an empty form to "LoginBonus.do" with sessionExist true.
 * ResponseFactory supplies a fresh LoginBonusResponse for the reply.
 */
using UnityEngine;

public class LoginBonusRequest : ServerWebRequestFunctions
{

	// Constructor
	private LoginBonusRequest()
	{
		// Set Factory to base class members.
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		// There are no request fields, so wiring the two factories is all the constructor does.
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);

	}
	public static LoginBonusRequest Create()
	{
		return new LoginBonusRequest();
	}

	// RequestFactory
	public ServerWebRequest RequestFactory_Common(
		ServerResponseDelegate rspDelegate, 
		ServerResponseDelegate rspErrDelegate, 
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler, 
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,		
		ServerWebRequestFunctions funcs, string stBaseURL)
	{
		// URL
		string url = stBaseURL + "LoginBonus.do";
		// Set POST/GET parameter
		WWWForm param = new WWWForm();

		ServerWebRequest request = new ServerWebRequest(url, param, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "LoginBonus", funcs);
		request.sessionExist = true;
		request.ServerType = SERVER_TYPE.SIM;
		request.isHttpMethodPOST = false;

		return request;
	}
	public ServerWebRequest RequestFactory(
		ServerResponseDelegate rspDelegate, 
		ServerResponseDelegate rspErrDelegate, 
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler, 
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs)
	{
		// baseURL is not rewritten here, so an http: base stays http:.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	// ResponseFactory
	public static ServerWebResponse ResponseFactory()
	{
		return new LoginBonusResponse();
	}
}// LoginBonusRequest
