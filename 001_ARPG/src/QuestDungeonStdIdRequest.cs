/// <summary>
/// Builds the QuestDungeonStdId.do call from dungeon_uid, room_id and start_mode and pairs it with
/// an empty QuestDungeonStdIdResponse. Create calls the private constructor, which binds the base
/// delegates. RequestFactory passes NetworkContext.baseURL to RequestFactory_Common, which writes
/// the three fields into the form in that order.
/// </summary>
public class QuestDungeonStdIdRequest : ServerWebRequestFunctions
{
	public int dungeon_uid;

	/// <summary>
	/// The only 64-bit field in this call; long.ToString keeps every digit, so an id above
	/// int.MaxValue such as 3000000000 is sent as "3000000000".
	/// </summary>
	public long room_id;

	public int start_mode;

	private QuestDungeonStdIdRequest(int dungeon_uid, long room_id, int start_mode)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.dungeon_uid = dungeon_uid;
		this.room_id = room_id;
		this.start_mode = start_mode;
	}

	public static QuestDungeonStdIdRequest Create(int dungeon_uid, long room_id, int start_mode)
	{
		return new QuestDungeonStdIdRequest(dungeon_uid, room_id, start_mode);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string url = stBaseURL + "QuestDungeonStdId.do";
		UnityEngine.WWWForm wWWForm = new UnityEngine.WWWForm();
		wWWForm.AddField("dungeon_uid", dungeon_uid.ToString());
		wWWForm.AddField("room_id", room_id.ToString());
		// start_mode shares its name and int type with QuestDungeonRequest and QuestStartRequest.
		wWWForm.AddField("start_mode", start_mode.ToString());
		ServerWebRequest serverWebRequest = new ServerWebRequest(url, wWWForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "QuestDungeonStdId", funcs);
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
		return new QuestDungeonStdIdResponse();
	}
}
