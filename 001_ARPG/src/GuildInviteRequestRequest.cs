/// <summary>
/// Sends a guild id and a user id to GuildInviteRequest.do and reads back an invite id plus an
/// is_success value. Create captures both ids through the private constructor, which also wires
/// RequestFactory and ResponseFactory into the inherited delegates. The form is only built when
/// RequestFactory_Common runs, and it uses the values the public fields hold at that moment.
/// </summary>
public class GuildInviteRequestRequest : ServerWebRequestFunctions
{
	public long guild_id;

	public int user_id;

	private GuildInviteRequestRequest(long guild_id, int user_id)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.guild_id = guild_id;
		this.user_id = user_id;
	}
	public static GuildInviteRequestRequest Create(long guild_id, int user_id)
	{
		return new GuildInviteRequestRequest(guild_id, user_id);
	}
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string str = stBaseURL + "GuildInviteRequest.do";
		UnityEngine.WWWForm wWWForm = new UnityEngine.WWWForm();
		// The two ids differ in width: guild_id is a long and user_id an int, and each is written
		// as decimal text.
		wWWForm.AddField("guild_id", guild_id.ToString());
		wWWForm.AddField("user_id", user_id.ToString());
		ServerWebRequest serverWebRequest = new ServerWebRequest(str, wWWForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildInviteRequest", funcs);
		serverWebRequest.sessionExist = true;
		serverWebRequest.ServerType = SERVER_TYPE.SIM;
		serverWebRequest.isHttpMethodPOST = false;
		return serverWebRequest;
	}
	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		// Supplies the current NetworkContext.baseURL; RequestFactory_Common can also be called
		// with any other base directly.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}
	public static ServerWebResponse ResponseFactory()
	{
		return new GuildInviteRequestResponse();
	}
}
[System.Serializable]
public class GuildInviteRequestResponse : ServerWebResponse
{
	public long invite_id;

	public int is_success;

	public GuildInviteRequestResponse()
	{
		// invite_id reads 0 until the parse helper assigns it, so 0 alone cannot tell a missing
		// value from a parsed zero.
		invite_id = 0L;
		is_success = 0;
		__type = "GuildInviteRequest";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator iter = ServerResponseParseHelper.ParseClass_GuildInviteRequestResponse(dictionary, this);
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
				SetException(ex);
				break;
			}
			// Hands back the helper iterator itself after each step the helper completes, so
			// callers advance the parse one helper step per MoveNext.
			yield return iter;
		}
	}
}
