/*
 * Builds the request that creates a titled chat room through ChatGroupRoomCreate.do, answered by
 * ChatGroupRoomCreateResponse. Create runs the private constructor, which registers both factory
 * delegates and stores the title, the single user_id and the friend id array. RequestFactory
 * passes NetworkContext.chatURL to RequestFactory_Common, which posts all three in a WWWForm
 * inside a ServerWebRequest with sessionExist set and ServerType CHAT.
 */
using UnityEngine;

/// <summary>
/// ChatGroupRoomCreate要求情報。
/// </summary>
public class ChatGroupRoomCreateRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// リクエスト固有情報
	/// </summary>
	public string title;
	public int user_id;
	public int[] friend_user_id;

	private ChatGroupRoomCreateRequest(string title, int user_id, int[] friend_user_id)
	{
		//リクエスト生成関数登録
		this.ReqFactoryDelegate = RequestFactory;
		//response生成関数登録
		this.RespFactoryDelegate = ResponseFactory;

		this.title = title;
		this.user_id = user_id;
		// The friend array is kept by reference, so changes the caller makes before the form is
		// built are sent.
		this.friend_user_id = friend_user_id;
	}

	public static ChatGroupRoomCreateRequest Create(string title, int user_id, int[] friend_user_id)
	{
		ChatGroupRoomCreateRequest request = new ChatGroupRoomCreateRequest(title, user_id, friend_user_id);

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
		string url = stBaseURL + "ChatGroupRoomCreate.do";

		//ポスト情報
		WWWForm postData = new WWWForm();

		postData.AddField("title", this.title);
		postData.AddField("user_id", this.user_id.ToString());
		// user_id is one field, while friend_user_id repeats per entry. user_id 1 with friends {2,
		// 3} posts user_id=1, friend_user_id=2 and friend_user_id=3; a null or empty array posts
		// no friend field.
		if( this.friend_user_id != null ) { if( this.friend_user_id.Length > 0 ) { foreach( int _val00 in this.friend_user_id ) { postData.AddField("friend_user_id", _val00.ToString()); } } }

		ServerWebRequest request = new ServerWebRequest(url, postData, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "ChatGroupRoomCreate", funcs);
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
		return new ChatGroupRoomCreateResponse();
	}
}
