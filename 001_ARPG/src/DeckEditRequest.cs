/*
 * Builds the save request for one equipment set. Create captures the set number, the remaining
 * actor points and the equipment ID list, and RequestFactory_Common writes the two ints and then
 * one form entry per equipment ID to DeckEdit.do on a session-bound SIM request. ResponseFactory
 * returns an empty DeckEditResponse for the result code.
 */
using UnityEngine;

public class DeckEditRequest : ServerWebRequestFunctions
{
	public int set_id                              ;	// セットナンバー(0～2)
	public int actor_score                         ;	// アクターポイント残
	public long[] equip_sheet                      ;	// 装備マスターIDリスト

	/// <summary>
	/// Keeps the caller's array reference rather than a copy, so changing the array before the
	/// request is built changes what gets sent.
	/// </summary>
	private DeckEditRequest( int set_id, int actor_score, long[] equip_sheet)
	{
		ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
		this.set_id = set_id;
		this.actor_score = actor_score;
		this.equip_sheet = equip_sheet;
	}
	
	public static DeckEditRequest Create( int set_id, int actor_score, long[] equip_sheet)
	{
		return new DeckEditRequest(set_id, actor_score, equip_sheet);
	}

	public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
	{
		string url = stBaseURL + "DeckEdit.do";

		WWWForm form = new WWWForm();
		// set_id is sent as given, with no check against the documented 0 to 2 range.
		form.AddField("set_id",set_id.ToString());
		form.AddField("actor_score",actor_score.ToString());
		// A null or empty list adds no equip_sheet field at all rather than an empty one.
		if(equip_sheet != null && equip_sheet.Length > 0)
		{
			// Repeats the same key once per element, in array order: a sheet of {101, 205} adds
			// equip_sheet=101 and equip_sheet=205. Duplicate IDs are sent twice.
			foreach(var val in equip_sheet)
				form.AddField("equip_sheet", val.ToString());
		}
		
		ServerWebRequest request = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "DeckEdit", funcs);
		request.sessionExist = true;
		request.ServerType = SERVER_TYPE.SIM;
		request.isHttpMethodPOST = false;		// Request_UserSignature() 使うのでGET
		return request;
	}
	
	public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
	{
		// Uses NetworkContext.baseURL as read at build time.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new DeckEditResponse();
	}
}
