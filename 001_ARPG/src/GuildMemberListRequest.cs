/// <summary>
/// Asks GuildMemberList.do for the members of one guild, identified by a long guild id, and parses
/// the reply into an array of member data. Create captures the id through the private constructor,
/// which wires RequestFactory and ResponseFactory into the inherited delegates. The form is built
/// only when RequestFactory_Common runs, and ParseResponse drives the shared parse helper to fill
/// list.
/// </summary>
public class GuildMemberListRequest : ServerWebRequestFunctions
{
	public long guild_id;

	private GuildMemberListRequest(long guild_id)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.guild_id = guild_id;
	}
	public static GuildMemberListRequest Create(long guild_id)
	{
		return new GuildMemberListRequest(guild_id);
	}
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string str = stBaseURL + "GuildMemberList.do";
		UnityEngine.WWWForm wWWForm = new UnityEngine.WWWForm();
		// Sent as decimal text, so guild id 1001 becomes "1001".
		wWWForm.AddField("guild_id", guild_id.ToString());
		ServerWebRequest serverWebRequest = new ServerWebRequest(str, wWWForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildMemberList", funcs);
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
		return new GuildMemberListResponse();
	}
}
[System.Serializable]
public class GuildMemberListResponse : ServerWebResponse
{
	public SSvGuildMemberData[] list;

	public GuildMemberListResponse()
	{
		// list stays null unless the parse helper sets it, so check for null before use.
		list = null;
		__type = "GuildMemberList";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator iter = ServerResponseParseHelper.ParseClass_GuildMemberListResponse(dictionary, this);
		while (true)
		{
			try
			{
				if (!iter.MoveNext())
				{
					break;
				}
			}
			catch (System.Exception ex)
			{
				// Ends the loop after recording the error, so list may still be null or hold
				// whatever was set before the throw.
				SetException(ex);
				break;
			}
			yield return iter;
		}
	}
}
