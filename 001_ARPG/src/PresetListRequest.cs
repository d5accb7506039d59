/// <summary>
/// Builds the parameterless PresetList.do call and pairs it with an empty PresetListResponse.
/// Create calls the private constructor, which binds the base class's request and response
/// delegates to this instance. RequestFactory supplies NetworkContext.baseURL to
/// RequestFactory_Common.
/// </summary>
public class PresetListRequest : ServerWebRequestFunctions
{
	private PresetListRequest()
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
	}

	public static PresetListRequest Create()
	{
		return new PresetListRequest();
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string url = stBaseURL + "PresetList.do";
		// The form stays empty because this call takes no parameters, but an instance is still
		// handed to ServerWebRequest.
		UnityEngine.WWWForm param = new UnityEngine.WWWForm();
		ServerWebRequest serverWebRequest = new ServerWebRequest(url, param, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "PresetList", funcs);
		// Every request builder here sets sessionExist to true and ServerType to SERVER_TYPE.SIM,
		// and passes the endpoint's name as the tag beside the URL.
		serverWebRequest.sessionExist = true;
		serverWebRequest.ServerType = SERVER_TYPE.SIM;
		serverWebRequest.isHttpMethodPOST = false;
		return serverWebRequest;
	}

	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new PresetListResponse();
	}
}
