/*
 * Builds the request that asks CardLock.do to act on one card, identified by a 64-bit card_id, and
 * names CardLockResponse as its reply. Create runs the private constructor to register both
 * factories and keep the id. RequestFactory hands NetworkContext.baseURL to RequestFactory_Common,
 * which posts the id in a WWWForm inside a ServerWebRequest with sessionExist set and ServerType
 * SIM.
 */
using UnityEngine;

/// <summary>
/// CardLock要求情報。
/// </summary>
public class CardLockRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// リクエスト固有情報
	/// </summary>
	public long card_id;

	private CardLockRequest(long card_id)
	{
		//リクエスト生成関数登録
		this.ReqFactoryDelegate = RequestFactory;
		//response生成関数登録
		this.RespFactoryDelegate = ResponseFactory;

		this.card_id = card_id;
	}

	public static CardLockRequest Create(long card_id)
	{
		CardLockRequest request = new CardLockRequest(card_id);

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
		string url = stBaseURL + "CardLock.do";

		//ポスト情報
		WWWForm postData = new WWWForm();

		// The full long is sent as decimal text, so an id above the int range, such as 9000000000,
		// arrives unchanged as "9000000000".
		postData.AddField("card_id", this.card_id.ToString());

		ServerWebRequest request = new ServerWebRequest(url, postData, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "CardLock", funcs);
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
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new CardLockResponse();
	}
}
