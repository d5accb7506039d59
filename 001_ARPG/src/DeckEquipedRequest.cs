/*
 * Builds the query for another player's equipped deck. Create captures a user ID and two int
 * flags, and RequestFactory_Common sends all three as form fields to DeckEquiped.do on a
 * session-bound SIM request. ResponseFactory returns an empty DeckEquipedResponse to receive the
 * weapon and speed values.
 */
using UnityEngine;

public class DeckEquipedRequest : ServerWebRequestFunctions
{
	public int user_id                             ;	// プレイヤーID(NPCの時は空かNPC-ID、ゴーストの時はゴーストID)
	public int is_npc                              ;	// NPCフラグ
	public int is_ghost                            ;	// ゴーストフラグ

	/// <summary>
	/// Private, so Create is the only way in; binding both delegates here makes the instance ready
	/// to build its request and response.
	/// </summary>
	private DeckEquipedRequest( int user_id, int is_npc, int is_ghost)
	{
		ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
		this.user_id = user_id;
		this.is_npc = is_npc;
		this.is_ghost = is_ghost;
	}
	
	public static DeckEquipedRequest Create( int user_id, int is_npc, int is_ghost)
	{
		return new DeckEquipedRequest(user_id, is_npc, is_ghost);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		// The endpoint name is appended with no separator.
		string url = stBaseURL + "DeckEquiped.do";

		WWWForm form = new WWWForm();
		// All three are sent as decimal text. The flags are plain ints, so any value, not only 0
		// or 1, goes out as given, and user_id cannot be left empty here: an NPC with no ID still
		// sends a number.
		form.AddField("user_id",user_id.ToString());
		form.AddField("is_npc",is_npc.ToString());
		form.AddField("is_ghost",is_ghost.ToString());
		
		ServerWebRequest request = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "DeckEquiped", funcs);
		request.sessionExist = true;
		request.ServerType = SERVER_TYPE.SIM;
		request.isHttpMethodPOST = false;		// Request_UserSignature() 使うのでGET
		return request;
	}
	
	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		// Uses NetworkContext.baseURL as read when the request is built.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new DeckEquipedResponse();
	}
}
