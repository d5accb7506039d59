/*
 * Builds the session-carrying, non-POST AdvViewCheck.do request for the SIM server with a single
 * dungeon id field, and supplies the AdvViewCheckResponse factory. Create captures the id.
 * RequestFactory_Common reads it when the base class invokes RequestFactory through its delegate
 * and sends it as decimal text, e.g. 57 becomes "57".
 */
using UnityEngine;

/** リクエストにセッションを含む */
public class AdvViewCheckRequest : ServerWebRequestFunctions
{
	public int dungeon_id;
	private AdvViewCheckRequest(int dungeon_id)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.dungeon_id = dungeon_id;
		
	}
	public static AdvViewCheckRequest Create(int dungeon_id)
	{
		return new AdvViewCheckRequest(dungeon_id);
	}
	
	
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, 
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs,
		string stBaseURL)
	{
		// The endpoint name is appended directly, so the base URL must already end with its own
		// path separator.
		string stUrl  = stBaseURL + "AdvViewCheck.do";
		WWWForm form = new WWWForm();
		form.AddField("dungeon_id", System.Convert.ToString(dungeon_id));
		ServerWebRequest req = new ServerWebRequest(stUrl, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "AdvViewCheck", funcs);
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		
		req.isHttpMethodPOST = false;
		
		return req;		
	}
	
	
	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, 
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, 
			NetworkContext.baseURL);
	}
	public static ServerWebResponse ResponseFactory()
	{
		return new AdvViewCheckResponse();
	}
	
}
