/*
 * Builds the request that adds user ids to a chat room through ChatAddMember.do, answered by
 * ChatAddMemberResponse. Create runs the private constructor to register the two factories and
 * keep room_id and the id array. RequestFactory supplies NetworkContext.chatURL rather than
 * baseURL. RequestFactory_Common posts room_id once plus one user_id field per entry, in a
 * ServerWebRequest with sessionExist set and ServerType CHAT.
 */
using UnityEngine;

/// <summary>
/// ChatAddMember要求情報。
/// </summary>
public class ChatAddMemberRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// リクエスト固有情報
	/// </summary>
	public long room_id;
	public int[] user_id;

	private ChatAddMemberRequest(long room_id, int[] user_id)
	{
		//リクエスト生成関数登録
		this.ReqFactoryDelegate = RequestFactory;
		//response生成関数登録
		this.RespFactoryDelegate = ResponseFactory;

		this.room_id = room_id;
		// The array reference is kept as passed, so later changes to it reach the form.
		this.user_id = user_id;
	}

	public static ChatAddMemberRequest Create(long room_id, int[] user_id)
	{
		ChatAddMemberRequest request = new ChatAddMemberRequest(room_id, user_id);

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
		string url = stBaseURL + "ChatAddMember.do";

		//ポスト情報
		WWWForm postData = new WWWForm();

		postData.AddField("room_id", this.room_id.ToString());
		// Ids repeat the same field name: {7, 8} posts user_id=7 and user_id=8, while null or
		// empty posts only room_id.
		if( this.user_id != null ) { if( this.user_id.Length > 0 ) { foreach( int _val00 in this.user_id ) { postData.AddField("user_id", _val00.ToString()); } } }

		ServerWebRequest request = new ServerWebRequest(url, postData, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "ChatAddMember", funcs);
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
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.chatURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new ChatAddMemberResponse();
	}
}
