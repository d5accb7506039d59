/// <summary>
/// Builds the parameterless QuestWorld.do call and pairs it with an empty QuestWorldResponse.
/// Create calls the private constructor, which binds the base delegates to this instance.
/// RequestFactory supplies NetworkContext.baseURL to RequestFactory_Common, which appends the
/// endpoint name and wraps an empty form.
/// </summary>
public class QuestWorldRequest : ServerWebRequestFunctions
{
	private QuestWorldRequest()
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
	}

	public static QuestWorldRequest Create()
	{
		return new QuestWorldRequest();
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string url = stBaseURL + "QuestWorld.do";
		UnityEngine.WWWForm param = new UnityEngine.WWWForm();
		// The tag "QuestWorld" passed with the URL matches the __type set in QuestWorldResponse,
		// as the tag and __type match in every request and response pair here.
		ServerWebRequest serverWebRequest = new ServerWebRequest(url, param, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "QuestWorld", funcs);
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
		return new QuestWorldResponse();
	}
}
