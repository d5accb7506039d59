/*
 * Builds the request that sends a room_id to ChatExit.do and expects a ChatExitResponse. Create
 * runs the private constructor, which registers both factory delegates and stores the id.
 * RequestFactory passes NetworkContext.chatURL to RequestFactory_Common, which posts room_id in a
 * WWWForm wrapped in a ServerWebRequest with sessionExist set and ServerType CHAT.
 */
using UnityEngine;

/// <summary>
/// ChatExit要求情報。
/// </summary>
public class ChatExitRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// リクエスト固有情報
	/// </summary>
	public long room_id;

	private ChatExitRequest(long room_id)
	{
		//リクエスト生成関数登録
		this.ReqFactoryDelegate = RequestFactory;
		//response生成関数登録
		this.RespFactoryDelegate = ResponseFactory;

		this.room_id = room_id;
	}

	public static ChatExitRequest Create(long room_id)
	{
		ChatExitRequest request = new ChatExitRequest(room_id);

		return request;
	}

	public ServerWebRequest RequestFactory_Common(
		ServerResponseDelegate					rspDelegate,
		ServerResponseDelegate					rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler	errmsgHandler,
		ServerWebAccessManager.ErrorMessageHandler	errmsgHandlerFatal,
		ServerWebRequestFunctions					funcs,
		string										stBaseURL)
	{
		string url = stBaseURL + "ChatExit.do";

		//ポスト情報
		WWWForm postData = new WWWForm();

		// The long id goes out as decimal text, e.g. 42 as "42".
		postData.AddField("room_id", this.room_id.ToString());

		ServerWebRequest request = new ServerWebRequest(url, postData, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "ChatExit", funcs);
		request.sessionExist = true;
		request.ServerType = SERVER_TYPE.CHAT;
		request.isHttpMethodPOST = false;

		return request;
	}

	public ServerWebRequest RequestFactory(
		ServerResponseDelegate					rspDelegate,
		ServerResponseDelegate					rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler	errmsgHandler,
		ServerWebAccessManager.ErrorMessageHandler	errmsgHandlerFatal,
		ServerWebRequestFunctions					funcs)
	{
		// chatURL, not baseURL, pairs with the CHAT server type set above.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.chatURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new ChatExitResponse();
	}
}
