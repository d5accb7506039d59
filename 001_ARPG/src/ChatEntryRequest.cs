/*
 * Builds the parameterless request for ChatEntry.do, answered by ChatEntryResponse. Create runs
 * the private constructor, which only registers the factory delegates. RequestFactory passes
 * NetworkContext.baseURL to RequestFactory_Common, which wraps an empty form in a ServerWebRequest
 * with sessionExist set. Unlike the other chat requests here, it uses baseURL and SIM rather than
 * chatURL and CHAT.
 */
using UnityEngine;

/// <summary>
/// ChatEntry要求情報。
/// </summary>
public class ChatEntryRequest : ServerWebRequestFunctions
{

	private ChatEntryRequest()
	{
		//リクエスト生成関数登録
		this.ReqFactoryDelegate = RequestFactory;
		//response生成関数登録
		this.RespFactoryDelegate = ResponseFactory;

	}

	public static ChatEntryRequest Create()
	{
		ChatEntryRequest  request = new ChatEntryRequest();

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
		string url = stBaseURL + "ChatEntry.do";

		//ポスト情報
		WWWForm postData = new WWWForm();


		ServerWebRequest request = new ServerWebRequest(url, postData, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "ChatEntry", funcs);
		request.sessionExist = true;
		request.ServerType = SERVER_TYPE.SIM;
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
		// baseURL here, not chatURL, goes with the SIM server type set above.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new ChatEntryResponse();
	}
}
