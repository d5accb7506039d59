/*
 * Builds the request that posts a chat message to Chat.do and expects a ChatResponse holding chat
 * records. Create runs the private constructor, which registers both factories and stores room_id,
 * message and latestTime. RequestFactory passes NetworkContext.chatURL to RequestFactory_Common,
 * which writes the three values into a WWWForm and wraps it in a ServerWebRequest with
 * sessionExist set and ServerType CHAT.
 */
using UnityEngine;

/// <summary>
/// Chat要求情報。
/// </summary>
public class ChatRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// リクエスト固有情報
	/// </summary>
	public long room_id;
	public string message;
	public long latestTime;

	private ChatRequest(long room_id, string message, long latestTime)
	{
		//リクエスト生成関数登録
		this.ReqFactoryDelegate = RequestFactory;
		//response生成関数登録
		this.RespFactoryDelegate = ResponseFactory;

		this.room_id = room_id;
		this.message = message;
		this.latestTime = latestTime;
	}

	public static ChatRequest Create(long room_id, string message, long latestTime)
	{
		ChatRequest request = new ChatRequest(room_id, message, latestTime);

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
		string url = stBaseURL + "Chat.do";

		//ポスト情報
		WWWForm postData = new WWWForm();

		postData.AddField("room_id", this.room_id.ToString());
		// message goes in as the string itself, with no conversion or length check.
		postData.AddField("message", this.message);
		// latestTime is a long sent as decimal text, e.g. 1500 becomes "1500"; nothing here fixes
		// its unit.
		postData.AddField("latestTime", this.latestTime.ToString());

		ServerWebRequest request = new ServerWebRequest(url, postData, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "Chat", funcs);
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
		return new ChatResponse();
	}
}
