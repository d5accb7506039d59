/*
 * Describes the CpInfo call: the private constructor registers RequestFactory and ResponseFactory
 * with the base class. Those factories produce the outgoing ServerWebRequest and an empty
 * CpInfoResponse to parse into. The request sends an empty form, needs a session, targets the SIM
 * server and is not sent as POST.
 */
using UnityEngine;

public class CpInfoRequest : ServerWebRequestFunctions
{

	private CpInfoRequest()
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
	}

	public static CpInfoRequest Create()
	{
		return new CpInfoRequest();
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		// stBaseURL must already end with its separator, because the endpoint name is appended
		// directly to it.
		string url = stBaseURL + "CpInfo.do";
		
		WWWForm objForm = new WWWForm();


		ServerWebRequest req = new ServerWebRequest(url, objForm, rspDelegate, rspErrDelegate,  errmsgHandler, errmsgHandlerFatal, "CpInfo", funcs);
		
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		
		return req;
	}

	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		return this.RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new CpInfoResponse();
	}

	
}
