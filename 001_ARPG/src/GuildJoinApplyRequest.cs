/// <summary>
/// Sends a guild id to GuildJoinApply.do and reads back an is_direct value. The constructor is
/// private, so Create is the only entry point. It stores the id and wires RequestFactory and
/// ResponseFactory into the inherited delegates. After that, RequestFactory builds the form and
/// request on demand, and the response type fills is_direct through the shared parse helper.
/// </summary>
public class GuildJoinApplyRequest : ServerWebRequestFunctions
{
	public long guild_id;

	private GuildJoinApplyRequest(long guild_id)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.guild_id = guild_id;
	}
	public static GuildJoinApplyRequest Create(long guild_id)
	{
		return new GuildJoinApplyRequest(guild_id);
	}
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		// The endpoint name is appended as is, and the same name is passed as the request label
		// and set as the response __type.
		string str = stBaseURL + "GuildJoinApply.do";
		UnityEngine.WWWForm wWWForm = new UnityEngine.WWWForm();
		wWWForm.AddField("guild_id", guild_id.ToString());
		ServerWebRequest serverWebRequest = new ServerWebRequest(str, wWWForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildJoinApply", funcs);
		serverWebRequest.sessionExist = true;
		serverWebRequest.ServerType = SERVER_TYPE.SIM;
		serverWebRequest.isHttpMethodPOST = false;
		// Each call returns a new request object, so one GuildJoinApplyRequest can build any
		// number of independent requests.
		return serverWebRequest;
	}
	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}
	public static ServerWebResponse ResponseFactory()
	{
		return new GuildJoinApplyResponse();
	}
}
[System.Serializable]
public class GuildJoinApplyResponse : ServerWebResponse
{
	public int is_direct;

	public GuildJoinApplyResponse()
	{
		is_direct = 0;
		__type = "GuildJoinApply";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator iter = ServerResponseParseHelper.ParseClass_GuildJoinApplyResponse(dictionary, this);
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
			yield return iter;
		}
	}
}
