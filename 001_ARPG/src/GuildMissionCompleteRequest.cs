/// <summary>
/// Sends a mid to GuildMissionComplete.do and parses the reply into an array of reward data. Create
/// keeps mid through the private constructor, which assigns RequestFactory and ResponseFactory to
/// the inherited delegates. The request and form are rebuilt from the field each time
/// RequestFactory runs, and the response's ParseResponse records any parse exception on the
/// response instead of letting it escape.
/// </summary>
public class GuildMissionCompleteRequest : ServerWebRequestFunctions
{
	public int mid;

	private GuildMissionCompleteRequest(int mid)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.mid = mid;
	}
	public static GuildMissionCompleteRequest Create(int mid)
	{
		return new GuildMissionCompleteRequest(mid);
	}
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string str = stBaseURL + "GuildMissionComplete.do";
		UnityEngine.WWWForm wWWForm = new UnityEngine.WWWForm();
		// mid is an int, so it is written as decimal text: 7 becomes "7", and negative values keep
		// their minus sign.
		wWWForm.AddField("mid", mid.ToString());
		ServerWebRequest serverWebRequest = new ServerWebRequest(str, wWWForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildMissionComplete", funcs);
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
		return new GuildMissionCompleteResponse();
	}
}
[System.Serializable]
public class GuildMissionCompleteResponse : ServerWebResponse
{
	public SSvRewardData[] reward;

	public GuildMissionCompleteResponse()
	{
		// reward is null unless the parse helper assigns it, so readers should not assume an empty
		// array.
		reward = null;
		__type = "GuildMissionComplete";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator iter = ServerResponseParseHelper.ParseClass_GuildMissionCompleteResponse(dictionary, this);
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
			// Yields the helper iterator itself, once for each step the helper completes.
			yield return iter;
		}
	}
}
