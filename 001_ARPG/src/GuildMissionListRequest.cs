/// <summary>
/// Requests the guild mission list from GuildMissionList.do with an empty form and parses the reply
/// into an array of mission data. There are no parameters: Create simply calls the private
/// constructor, which wires RequestFactory and ResponseFactory into the inherited delegates. Each
/// RequestFactory call yields a new request aimed at the current base URL.
/// </summary>
public class GuildMissionListRequest : ServerWebRequestFunctions
{
	private GuildMissionListRequest()
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
	}
	public static GuildMissionListRequest Create()
	{
		return new GuildMissionListRequest();
	}
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string str = stBaseURL + "GuildMissionList.do";
		// Created but left empty, because this request adds no fields.
		UnityEngine.WWWForm wWWForm = new UnityEngine.WWWForm();
		ServerWebRequest serverWebRequest = new ServerWebRequest(str, wWWForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildMissionList", funcs);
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
		return new GuildMissionListResponse();
	}
}
[System.Serializable]
public class GuildMissionListResponse : ServerWebResponse
{
	public SSvPlayerDataMission[] list;

	public GuildMissionListResponse()
	{
		// list remains null if the parse helper never sets it or fails before doing so.
		list = null;
		__type = "GuildMissionList";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator iter = ServerResponseParseHelper.ParseClass_GuildMissionListResponse(dictionary, this);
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
				// The error is stored and the loop ends, so the iterator finishes without
				// rethrowing.
				SetException(ex);
				break;
			}
			yield return iter;
		}
	}
}
