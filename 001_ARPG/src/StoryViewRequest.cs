/// <summary>
/// Builds the parameterless StoryView.do call and pairs it with an empty StoryViewResponse. Create
/// calls the private constructor, which binds the base delegates. RequestFactory passes
/// NetworkContext.baseURL to RequestFactory_Common, which wraps an empty form in a
/// ServerWebRequest.
/// </summary>
public class StoryViewRequest : ServerWebRequestFunctions
{
	private StoryViewRequest()
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
	}

	public static StoryViewRequest Create()
	{
		return new StoryViewRequest();
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string url = stBaseURL + "StoryView.do";
		UnityEngine.WWWForm wWWForm = new UnityEngine.WWWForm();
		ServerWebRequest serverWebRequest = new ServerWebRequest(url, wWWForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "StoryView", funcs);
		serverWebRequest.sessionExist = true;
		// Unlike the other request builders here, this one does not set isHttpMethodPOST, so the
		// request keeps whatever value ServerWebRequest gives it.
		serverWebRequest.ServerType = SERVER_TYPE.SIM;
		return serverWebRequest;
	}

	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new StoryViewResponse();
	}
}
