/// <summary>
/// Builds the OpenLockedTresureBox.do call carrying one consume_type value and pairs it with an
/// empty OpenLockedTresureBoxResponse. Create calls the private constructor, which binds the base
/// class's request and response delegates to this instance. RequestFactory then passes
/// NetworkContext.baseURL to RequestFactory_Common, which assembles the form and the
/// ServerWebRequest.
/// </summary>
public class OpenLockedTresureBoxRequest : ServerWebRequestFunctions
{
	public int consume_type;

	private OpenLockedTresureBoxRequest(int consume_type)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.consume_type = consume_type;
	}

	public static OpenLockedTresureBoxRequest Create(int consume_type)
	{
		return new OpenLockedTresureBoxRequest(consume_type);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string url = stBaseURL + "OpenLockedTresureBox.do";
		UnityEngine.WWWForm wWWForm = new UnityEngine.WWWForm();
		// consume_type is read when the factory runs, not when Create is called, so a change to
		// the public field in between is what goes into the form; a value of 2 is added as "2".
		wWWForm.AddField("consume_type", consume_type.ToString());
		ServerWebRequest serverWebRequest = new ServerWebRequest(url, wWWForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "OpenLockedTresureBox", funcs);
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
		return new OpenLockedTresureBoxResponse();
	}
}
