/// <summary>
/// Builds the QuestStart.do call from ticket_id, start_mode and a user list with its count, and
/// pairs it with an empty QuestStartResponse. Create calls the private constructor, which stores
/// the values and binds the base delegates. RequestFactory passes NetworkContext.baseURL to
/// RequestFactory_Common, which writes the scalars and then the list into the form.
/// </summary>
public class QuestStartRequest : ServerWebRequestFunctions
{
	public long ticket_id;

	public int start_mode;

	/// <summary>
	/// Sent as passed; nothing here compares it with user_list.Length.
	/// </summary>
	public int user_num;

	public int[] user_list;

	private QuestStartRequest(long ticket_id, int start_mode, int user_num, int[] user_list)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.ticket_id = ticket_id;
		this.start_mode = start_mode;
		this.user_num = user_num;
		this.user_list = user_list;
	}

	public static QuestStartRequest Create(long ticket_id, int start_mode, int user_num, int[] user_list)
	{
		return new QuestStartRequest(ticket_id, start_mode, user_num, user_list);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string url = stBaseURL + "QuestStart.do";
		UnityEngine.WWWForm wWWForm = new UnityEngine.WWWForm();
		wWWForm.AddField("ticket_id", ticket_id.ToString());
		wWWForm.AddField("start_mode", start_mode.ToString());
		wWWForm.AddField("user_num", user_num.ToString());
		// Each user id becomes its own user_list entry under the repeated key, in array order:
		// {11, 42} gives user_list=11 and user_list=42, while null or an empty array adds none and
		// leaves user_num as the only trace.
		if (user_list != null && user_list.Length > 0)
		{
			int[] array = user_list;
			foreach (int value in array)
			{
				wWWForm.AddField("user_list", value.ToString());
			}
		}
		ServerWebRequest serverWebRequest = new ServerWebRequest(url, wWWForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "QuestStart", funcs);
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
		return new QuestStartResponse();
	}
}
