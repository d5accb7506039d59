/*
 * Builds the request that posts a thread_id to ChatGetMemberList.do and expects a
 * ChatGetMemberListResponse. Create runs the private constructor to register the two factories and
 * store the id. RequestFactory passes NetworkContext.chatURL to RequestFactory_Common, which puts
 * the id in a WWWForm and wraps it in a ServerWebRequest with sessionExist set and ServerType
 * CHAT.
 */
using UnityEngine;

/// <summary>
/// ChatGetMemberList要求情報。
/// </summary>
public class ChatGetMemberListRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// リクエスト固有情報
	/// </summary>
	public long thread_id;

	private ChatGetMemberListRequest(long thread_id)
	{
		//リクエスト生成関数登録
		this.ReqFactoryDelegate = RequestFactory;
		//response生成関数登録
		this.RespFactoryDelegate = ResponseFactory;

		this.thread_id = thread_id;
	}

	public static ChatGetMemberListRequest Create(long thread_id)
	{
		ChatGetMemberListRequest request = new ChatGetMemberListRequest(thread_id);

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
		string url = stBaseURL + "ChatGetMemberList.do";

		//ポスト情報
		WWWForm postData = new WWWForm();

		// The field name is thread_id, not the room_id the other chat requests here post; renaming
		// it changes the form the server receives.
		postData.AddField("thread_id", this.thread_id.ToString());

		ServerWebRequest request = new ServerWebRequest(url, postData, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "ChatGetMemberList", funcs);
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
		// chatURL goes with the CHAT server type set above.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.chatURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new ChatGetMemberListResponse();
	}
}
