/*
 * Describes the UserRecoverAp call. Create stores type, and the constructor registers
 * RequestFactory and ResponseFactory with the base class. RequestFactory_Common sends type as a
 * form field in a non-POST request to the SIM server that needs a session and is named
 * UserRecoverAp.
 */
using UnityEngine;

public class UserRecoverApRequest : ServerWebRequestFunctions
{
	public int type;

	private UserRecoverApRequest(int type)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.type = type;
	}

	public static UserRecoverApRequest Create(int type)
	{
		return new UserRecoverApRequest(type);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string url = stBaseURL + "UserRecoverAp.do";
		
		WWWForm objForm = new WWWForm();
		// No range check is made here; any int is sent as its decimal text, for example 2 as "2".
		objForm.AddField("type", type.ToString());


		ServerWebRequest req = new ServerWebRequest(url, objForm, rspDelegate, rspErrDelegate,  errmsgHandler, errmsgHandlerFatal, "UserRecoverAp", funcs);
		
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
		// Each call creates a new response with is_success 0 for the parse to fill.
		return new UserRecoverApResponse();
	}

	
}
