/// <summary>
/// Builds the QuestArea.do call from world_id and is_multi_play_only and pairs it with an empty
/// QuestAreaResponse. Create calls the private constructor, which binds the base delegates.
/// RequestFactory passes NetworkContext.baseURL to RequestFactory_Common, which turns both fields
/// into form entries.
/// </summary>
public class QuestAreaRequest : ServerWebRequestFunctions
{
	public int world_id;

	/// <summary>
	/// Sent as an int rather than a bool; the code puts no range on it.
	/// </summary>
	public int is_multi_play_only;

	private QuestAreaRequest(int world_id, int is_multi_play_only)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.world_id = world_id;
		this.is_multi_play_only = is_multi_play_only;
	}

	public static QuestAreaRequest Create(int world_id, int is_multi_play_only)
	{
		return new QuestAreaRequest(world_id, is_multi_play_only);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string url = stBaseURL + "QuestArea.do";
		UnityEngine.WWWForm wWWForm = new UnityEngine.WWWForm();
		// Both ints go out as decimal strings in this order: world_id 3 and is_multi_play_only 1
		// give world_id=3 and is_multi_play_only=1 for the URL baseURL + "QuestArea.do".
		wWWForm.AddField("world_id", world_id.ToString());
		wWWForm.AddField("is_multi_play_only", is_multi_play_only.ToString());
		ServerWebRequest serverWebRequest = new ServerWebRequest(url, wWWForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "QuestArea", funcs);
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
		return new QuestAreaResponse();
	}
}
