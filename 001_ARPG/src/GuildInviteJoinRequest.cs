/// <summary>
/// Sends one invite id to GuildInviteJoin.do and reads back an is_success value. Create captures
/// the id through the private constructor, but the id only becomes a form field when
/// RequestFactory_Common runs, so changing the public invite_id in between changes what is sent.
/// ResponseFactory hands out a new GuildInviteJoinResponse, which keeps its defaults until
/// ParseResponse has driven the parse helper.
/// </summary>
public class GuildInviteJoinRequest : ServerWebRequestFunctions
{
	public long invite_id;

	private GuildInviteJoinRequest(long invite_id)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.invite_id = invite_id;
	}
	public static GuildInviteJoinRequest Create(long invite_id)
	{
		return new GuildInviteJoinRequest(invite_id);
	}
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string str = stBaseURL + "GuildInviteJoin.do";
		UnityEngine.WWWForm wWWForm = new UnityEngine.WWWForm();
		// The long goes out as decimal text, so 42 becomes "42".
		wWWForm.AddField("invite_id", invite_id.ToString());
		ServerWebRequest serverWebRequest = new ServerWebRequest(str, wWWForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildInviteJoin", funcs);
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
		return new GuildInviteJoinResponse();
	}
}
[System.Serializable]
public class GuildInviteJoinResponse : ServerWebResponse
{
	public int is_success;

	public GuildInviteJoinResponse()
	{
		// Stays 0 unless the parse helper assigns it.
		is_success = 0;
		__type = "GuildInviteJoin";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator iter = ServerResponseParseHelper.ParseClass_GuildInviteJoinResponse(dictionary, this);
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
				// Stores the exception on the response and ends the iteration, so the caller's
				// loop finishes normally instead of seeing the throw.
				SetException(ex);
				break;
			}
			yield return iter;
		}
	}
}
