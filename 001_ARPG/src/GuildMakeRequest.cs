/// <summary>
/// Sends the settings for a new guild to GuildMake.do and reads back guild data and guild user
/// data. Create stores the six values through the private constructor, which also wires
/// RequestFactory and ResponseFactory into the inherited delegates. RequestFactory_Common later
/// writes all six into the form: the two strings as they are and the four ints as decimal text.
/// GuildMakeResponse then fills itself through the shared parse helper.
/// </summary>
public class GuildMakeRequest : ServerWebRequestFunctions
{
	public string guild_name;

	public string guild_comment;

	public int permit_flg;

	public int guild_style;

	public int active_time;

	public int exp_recruit;

	private GuildMakeRequest(string guild_name, string guild_comment, int permit_flg, int guild_style, int active_time, int exp_recruit)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.guild_name = guild_name;
		this.guild_comment = guild_comment;
		this.permit_flg = permit_flg;
		this.guild_style = guild_style;
		this.active_time = active_time;
		this.exp_recruit = exp_recruit;
	}
	public static GuildMakeRequest Create(string guild_name, string guild_comment, int permit_flg, int guild_style, int active_time, int exp_recruit)
	{
		return new GuildMakeRequest(guild_name, guild_comment, permit_flg, guild_style, active_time, exp_recruit);
	}
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string str = stBaseURL + "GuildMake.do";
		UnityEngine.WWWForm wWWForm = new UnityEngine.WWWForm();
		// The two strings are added unchanged, with no trimming or length check here.
		wWWForm.AddField("guild_name", guild_name);
		wWWForm.AddField("guild_comment", guild_comment);
		wWWForm.AddField("permit_flg", permit_flg.ToString());
		wWWForm.AddField("guild_style", guild_style.ToString());
		wWWForm.AddField("active_time", active_time.ToString());
		// For example, active_time 20 and exp_recruit 1 go out as "20" and "1".
		wWWForm.AddField("exp_recruit", exp_recruit.ToString());
		ServerWebRequest serverWebRequest = new ServerWebRequest(str, wWWForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildMake", funcs);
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
		return new GuildMakeResponse();
	}
}
[System.Serializable]
public class GuildMakeResponse : ServerWebResponse
{
	public SSvGuildData guild_data;

	public SSvGuildUserData user_data;

	public GuildMakeResponse()
	{
		// Both objects exist from construction, so they are not null before parsing, unlike the
		// array fields of the list responses.
		guild_data = new SSvGuildData();
		user_data = new SSvGuildUserData();
		__type = "GuildMake";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator iter = ServerResponseParseHelper.ParseClass_GuildMakeResponse(dictionary, this);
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
				// A throw partway through leaves whatever the helper had already assigned; the
				// exception is kept through SetException and the loop stops.
				SetException(ex);
				break;
			}
			yield return iter;
		}
	}
}
