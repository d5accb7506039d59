/*
 * Builds the parameterless request for ChatGroupRoomList.do, answered by
 * ChatGroupRoomListResponse. Create runs the private constructor, which only registers the factory
 * delegates. RequestFactory passes NetworkContext.chatURL to RequestFactory_Common, which wraps an
 * empty form in a ServerWebRequest with sessionExist set and ServerType CHAT.
 */
using UnityEngine;

/// <summary>
/// ChatGroupRoomList要求情報。
/// </summary>
public class ChatGroupRoomListRequest : ServerWebRequestFunctions
{

	private ChatGroupRoomListRequest()
	{
		//リクエスト生成関数登録
		this.ReqFactoryDelegate = RequestFactory;
		//response生成関数登録
		this.RespFactoryDelegate = ResponseFactory;

	}

	public static ChatGroupRoomListRequest Create()
	{
		ChatGroupRoomListRequest  request = new ChatGroupRoomListRequest();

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
		// With a base of "srv/" the address becomes "srv/ChatGroupRoomList.do"; no separator is
		// inserted.
		string url = stBaseURL + "ChatGroupRoomList.do";

		//ポスト情報
		WWWForm postData = new WWWForm();


		// No fields are posted; the form goes out empty.
		ServerWebRequest request = new ServerWebRequest(url, postData, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "ChatGroupRoomList", funcs);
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
		// chatURL pairs with the CHAT server type set above.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.chatURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new ChatGroupRoomListResponse();
	}
}
