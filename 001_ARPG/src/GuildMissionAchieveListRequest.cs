/// <summary>
/// Asks GuildMissionAchieveList.do about one mid value and parses the reply into an array of
/// achieve entries. Create stores mid through the private constructor, which also places
/// RequestFactory and ResponseFactory in the inherited delegates. RequestFactory passes the current
/// base URL to RequestFactory_Common, which writes mid into the form, and ParseResponse fills list
/// through the shared helper one step at a time.
/// </summary>
public class GuildMissionAchieveListRequest : ServerWebRequestFunctions
{
	public int mid;

	private GuildMissionAchieveListRequest(int mid)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.mid = mid;
	}
	public static GuildMissionAchieveListRequest Create(int mid)
	{
		return new GuildMissionAchieveListRequest(mid);
	}
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string str = stBaseURL + "GuildMissionAchieveList.do";
		UnityEngine.WWWForm wWWForm = new UnityEngine.WWWForm();
		// GuildMissionComplete uses the same field name; only the endpoint differs.
		wWWForm.AddField("mid", mid.ToString());
		ServerWebRequest serverWebRequest = new ServerWebRequest(str, wWWForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildMissionAchieveList", funcs);
		serverWebRequest.sessionExist = true;
		serverWebRequest.ServerType = SERVER_TYPE.SIM;
		serverWebRequest.isHttpMethodPOST = false;
		return serverWebRequest;
	}
	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		// Reading the base URL here rather than in the constructor means a base change made after
		// Create still applies.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}
	public static ServerWebResponse ResponseFactory()
	{
		return new GuildMissionAchieveListResponse();
	}
}
[System.Serializable]
public class GuildMissionAchieveListResponse : ServerWebResponse
{
	public SSvGuildMissionAchieve[] list;

	public GuildMissionAchieveListResponse()
	{
		// list is null until parsed, so callers must check it before iterating.
		list = null;
		__type = "GuildMissionAchieveList";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator iter = ServerResponseParseHelper.ParseClass_GuildMissionAchieveListResponse(dictionary, this);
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
