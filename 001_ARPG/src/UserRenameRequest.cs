/*
 * Describes the UserRename call. Create stores mes and name as given, and the constructor
 * registers both factories. RequestFactory_Common sends both strings as form fields in a non-POST
 * request to the SIM server that needs a session and is named UserRename.
 */
using UnityEngine;

public class UserRenameRequest : ServerWebRequestFunctions
{
	public string mes;
	public string name;

	private UserRenameRequest(string mes, string name)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.mes = mes;
		this.name = name;
	}

	public static UserRenameRequest Create(string mes, string name)
	{
		return new UserRenameRequest(mes, name);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string url = stBaseURL + "UserRename.do";
		
		WWWForm objForm = new WWWForm();
		// Both strings are added exactly as passed to Create, with no trimming or validation in
		// this class.
		objForm.AddField("mes", mes);
		objForm.AddField("name", name);


		ServerWebRequest req = new ServerWebRequest(url, objForm, rspDelegate, rspErrDelegate,  errmsgHandler, errmsgHandlerFatal, "UserRename", funcs);
		
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		
		return req;
	}

	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		// Uses NetworkContext.baseURL as read when the request is built.
		return this.RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new UserRenameResponse();
	}

	
}
