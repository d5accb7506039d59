/*
 * Describes the LastBossWinnerList call for one dungeon. Create stores dungeon_id, and the
 * constructor registers both factories with the base class. RequestFactory builds the
 * ServerWebRequest against NetworkContext.baseURL, and ResponseFactory supplies an empty
 * LastBossWinnerListResponse for the parse.
 */
using UnityEngine;

public class LastBossWinnerListRequest : ServerWebRequestFunctions
{
	public int dungeon_id;

	private LastBossWinnerListRequest(int dungeon_id)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.dungeon_id = dungeon_id;
	}

	public static LastBossWinnerListRequest Create(int dungeon_id)
	{
		return new LastBossWinnerListRequest(dungeon_id);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string url = stBaseURL + "LastBossWinnerList.do";
		
		WWWForm objForm = new WWWForm();
		// The value is sent as decimal text; for example, dungeon_id 12 becomes the field value
		// "12".
		objForm.AddField("dungeon_id", dungeon_id.ToString());


		ServerWebRequest req = new ServerWebRequest(url, objForm, rspDelegate, rspErrDelegate,  errmsgHandler, errmsgHandlerFatal, "LastBossWinnerList", funcs);
		
		req.sessionExist = true;
		// SERVER_TYPE resolves without a using alias because it is nested in the base class
		// ServerWebRequestFunctions.
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		
		return req;
	}

	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		return this.RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new LastBossWinnerListResponse();
	}

	
}
