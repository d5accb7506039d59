/// <summary>
/// Builds the QuestDungeon.do call from world_id, area_id and start_mode and pairs it with an empty
/// QuestDungeonResponse. Create calls the private constructor, which binds the base delegates.
/// RequestFactory passes NetworkContext.baseURL to RequestFactory_Common, which writes the three
/// fields into the form.
/// </summary>
public class QuestDungeonRequest : ServerWebRequestFunctions
{
	public int world_id;

	public int area_id;

	/// <summary>
	/// Stored and sent as a plain int; no values are checked here.
	/// </summary>
	public int start_mode;

	private QuestDungeonRequest(int world_id, int area_id, int start_mode)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.world_id = world_id;
		this.area_id = area_id;
		this.start_mode = start_mode;
	}

	public static QuestDungeonRequest Create(int world_id, int area_id, int start_mode)
	{
		return new QuestDungeonRequest(world_id, area_id, start_mode);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string url = stBaseURL + "QuestDungeon.do";
		UnityEngine.WWWForm wWWForm = new UnityEngine.WWWForm();
		// Fields are added in the order world_id, area_id, start_mode, each as a decimal string:
		// 2, 5 and 0 give world_id=2, area_id=5, start_mode=0.
		wWWForm.AddField("world_id", world_id.ToString());
		wWWForm.AddField("area_id", area_id.ToString());
		wWWForm.AddField("start_mode", start_mode.ToString());
		ServerWebRequest serverWebRequest = new ServerWebRequest(url, wWWForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "QuestDungeon", funcs);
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
		return new QuestDungeonResponse();
	}
}
