/// <summary>
/// Builds the QuestDungeonJoin.do call carrying boss_world and pairs it with an empty
/// QuestDungeonJoinResponse. The private constructor, reached only through Create, binds the base
/// delegates to this instance. RequestFactory hands NetworkContext.baseURL to
/// RequestFactory_Common, which builds the one-field form and the ServerWebRequest.
/// </summary>
public class QuestDungeonJoinRequest : ServerWebRequestFunctions
{
	public int boss_world;

	private QuestDungeonJoinRequest(int boss_world)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.boss_world = boss_world;
	}

	public static QuestDungeonJoinRequest Create(int boss_world)
	{
		return new QuestDungeonJoinRequest(boss_world);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string url = stBaseURL + "QuestDungeonJoin.do";
		UnityEngine.WWWForm wWWForm = new UnityEngine.WWWForm();
		// boss_world is sent as its decimal string, for example 12 as "12"; it is read from the
		// field each time the factory runs, so repeated calls see the current value.
		wWWForm.AddField("boss_world", boss_world.ToString());
		ServerWebRequest serverWebRequest = new ServerWebRequest(url, wWWForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "QuestDungeonJoin", funcs);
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
		return new QuestDungeonJoinResponse();
	}
}
