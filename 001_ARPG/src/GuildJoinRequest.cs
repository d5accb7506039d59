/// <summary>
/// Sends an apply id to GuildJoin.do and reads back an is_success value. Create passes the id
/// through the private constructor, which also hooks RequestFactory and ResponseFactory into the
/// inherited delegates so the request and its empty response can be made later. ParseResponse then
/// fills the response through the shared parse helper and records any error instead of throwing it.
/// </summary>
public class GuildJoinRequest : ServerWebRequestFunctions
{
	public long apply_id;

	private GuildJoinRequest(long apply_id)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.apply_id = apply_id;
	}
	public static GuildJoinRequest Create(long apply_id)
	{
		return new GuildJoinRequest(apply_id);
	}
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string str = stBaseURL + "GuildJoin.do";
		UnityEngine.WWWForm wWWForm = new UnityEngine.WWWForm();
		// Only the apply id is sent; this form carries no guild or user id.
		wWWForm.AddField("apply_id", apply_id.ToString());
		ServerWebRequest serverWebRequest = new ServerWebRequest(str, wWWForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildJoin", funcs);
		serverWebRequest.sessionExist = true;
		serverWebRequest.ServerType = SERVER_TYPE.SIM;
		serverWebRequest.isHttpMethodPOST = false;
		return serverWebRequest;
	}
	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}
	/// <summary>
	/// Static, so it needs no instance; each call yields a new response with is_success at 0.
	/// </summary>
	public static ServerWebResponse ResponseFactory()
	{
		return new GuildJoinResponse();
	}
}
[System.Serializable]
public class GuildJoinResponse : ServerWebResponse
{
	public int is_success;

	public GuildJoinResponse()
	{
		is_success = 0;
		__type = "GuildJoin";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		// The helper receives both the reply dictionary and this response; this method only steps
		// through the iterator the helper returns.
		System.Collections.IEnumerator iter = ServerResponseParseHelper.ParseClass_GuildJoinResponse(dictionary, this);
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
