/*
 * Builds the request that sends a list of card ids to CardSell.do and expects a CardSellResponse.
 * Create runs the private constructor, which registers both factory delegates and keeps the array.
 * RequestFactory passes NetworkContext.baseURL to RequestFactory_Common. That method writes one
 * form field per id and wraps the form in a ServerWebRequest with sessionExist set and ServerType
 * SIM.
 */
using UnityEngine;

/// <summary>
/// CardSell要求情報。
/// </summary>
public class CardSellRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// リクエスト固有情報
	/// </summary>
	public long[] card_ids;

	private CardSellRequest(long[] card_ids)
	{
		//リクエスト生成関数登録
		this.ReqFactoryDelegate = RequestFactory;
		//response生成関数登録
		this.RespFactoryDelegate = ResponseFactory;

		// Only the reference is stored, so edits to the caller's array made before
		// RequestFactory_Common runs show up in the form.
		this.card_ids = card_ids;
	}

	public static CardSellRequest Create(long[] card_ids)
	{
		CardSellRequest request = new CardSellRequest(card_ids);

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
		string url = stBaseURL + "CardSell.do";

		//ポスト情報
		WWWForm postData = new WWWForm();

		// Every id adds its own card_ids field, so {11, 12} posts card_ids=11 and card_ids=12. A
		// null or empty array posts no card_ids field.
		if( this.card_ids != null ) { if( this.card_ids.Length > 0 ) { foreach( long _val00 in this.card_ids ) { postData.AddField("card_ids", _val00.ToString()); } } }

		ServerWebRequest request = new ServerWebRequest(url, postData, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "CardSell", funcs);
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
		return new CardSellResponse();
	}
}
