/*
 * Builds the session-carrying, non-POST AdvData.do request for the SIM server, carrying a dungeon
 * id and a type, and supplies the AdvDataResponse factory. Create stores both values. When the
 * base class later calls RequestFactory through its delegate, RequestFactory_Common reads the
 * public fields and writes them into the form. Whatever the fields hold at that moment is what
 * gets sent.
 */
using UnityEngine;

/** リクエストにセッションを含む */
public class AdvDataRequest : ServerWebRequestFunctions
{
	public int dungeon_id;
	public int type;
	private AdvDataRequest(int dungeon_id, int type)
	{
		ReqFactoryDelegate = RequestFactory;
		RespFactoryDelegate = ResponseFactory;
		this.dungeon_id = dungeon_id;
		this.type = type;
		
	}
	public static AdvDataRequest Create(int dungeon_id, int type)
	{
		return new AdvDataRequest(dungeon_id, type);
	}
	
	
	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, 
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs,
		string stBaseURL)
	{
		string stUrl  = stBaseURL + "AdvData.do";
		WWWForm form = new WWWForm();
		// Both values go out as decimal text, e.g. dungeon_id 1203 and type 2 become the form
		// fields "1203" and "2".
		form.AddField("dungeon_id", System.Convert.ToString(dungeon_id));
		form.AddField("type", System.Convert.ToString(type));
		ServerWebRequest req = new ServerWebRequest(stUrl, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "AdvData", funcs);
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
		return new AdvDataResponse();
	}
	
}
