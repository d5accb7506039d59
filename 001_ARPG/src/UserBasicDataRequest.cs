/*
 * Describes the UserBasicData call, which sends an empty form. The constructor registers both
 * factories. RequestFactory builds a non-POST SIM-server request that needs a session, using
 * NetworkContext.baseURL, and ResponseFactory gives a UserBasicDataResponse for the result.
 */
using UnityEngine;

public class UserBasicDataRequest : ServerWebRequestFunctions
{

	private UserBasicDataRequest()
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
	}

	public static UserBasicDataRequest Create()
	{
		return new UserBasicDataRequest();
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		// With stBaseURL B, the URL is B followed directly by UserBasicData.do, so B needs its
		// trailing separator.
		string url = stBaseURL + "UserBasicData.do";
		
		WWWForm objForm = new WWWForm();


		ServerWebRequest req = new ServerWebRequest(url, objForm, rspDelegate, rspErrDelegate,  errmsgHandler, errmsgHandlerFatal, "UserBasicData", funcs);
		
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
		// The method is static, so it fits a parameterless factory delegate and needs no instance
		// state.
		return new UserBasicDataResponse();
	}

	
}
