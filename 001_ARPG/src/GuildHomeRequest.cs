/// <summary>
/// Builds a request for the GuildHome.do endpoint with no form fields and turns the reply into
/// guild data, member and boss arrays, and four counts. Create runs the private constructor, which
/// stores RequestFactory and ResponseFactory in inherited delegates. RequestFactory later passes
/// the current base URL to RequestFactory_Common, and the blank GuildHomeResponse fills itself
/// through the parse helper one step at a time.
/// </summary>
public class GuildHomeRequest : ServerWebRequestFunctions
{
	private GuildHomeRequest()
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
	}
	public static GuildHomeRequest Create()
	{
		return new GuildHomeRequest();
	}
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		// This is plain concatenation, so the base must end in its own separator: a base of "B/"
		// gives "B/GuildHome.do".
		string str = stBaseURL + "GuildHome.do";
		UnityEngine.WWWForm wWWForm = new UnityEngine.WWWForm();
		ServerWebRequest serverWebRequest = new ServerWebRequest(str, wWWForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildHome", funcs);
		serverWebRequest.sessionExist = true;
		serverWebRequest.ServerType = SERVER_TYPE.SIM;
		serverWebRequest.isHttpMethodPOST = false;
		return serverWebRequest;
	}
	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		// NetworkContext.baseURL is read each time this runs, not when Create was called.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}
	public static ServerWebResponse ResponseFactory()
	{
		return new GuildHomeResponse();
	}
}
[System.Serializable]
public class GuildHomeResponse : ServerWebResponse
{
	public SSvGuildData guild_data;

	public SSvGuildMemberData[] member_list;

	public SSvGuildBossData[] boss_data;

	public int invite_num;

	public int apply_num;

	public int reward_num;

	public int mission_num;

	public GuildHomeResponse()
	{
		guild_data = new SSvGuildData();
		// Both arrays stay null unless the parse helper sets them, so readers must check for null
		// before indexing.
		member_list = null;
		boss_data = null;
		invite_num = 0;
		apply_num = 0;
		reward_num = 0;
		mission_num = 0;
		__type = "GuildHome";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator iter = ServerResponseParseHelper.ParseClass_GuildHomeResponse(dictionary, this);
		// C# forbids yield return inside a try that has a catch, so only MoveNext is guarded and
		// the yield comes after the try.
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
