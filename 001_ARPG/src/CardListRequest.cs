/*
 * Builds the parameterless request for CardList.do, answered by CardListResponse. Create calls the
 * private constructor, which only registers the two factory delegates. RequestFactory later
 * supplies NetworkContext.baseURL to RequestFactory_Common, which builds an empty form and wraps
 * it in a ServerWebRequest with sessionExist set and ServerType SIM.
 */
using UnityEngine;

/// <summary>
/// CardList要求情報。
/// </summary>
public class CardListRequest : ServerWebRequestFunctions
{

	private CardListRequest()
	{
		//リクエスト生成関数登録
		this.ReqFactoryDelegate = RequestFactory;
		//response生成関数登録
		this.RespFactoryDelegate = ResponseFactory;

	}

	public static CardListRequest Create()
	{
		CardListRequest  request = new CardListRequest();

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
		// With a base of "srv/" the address becomes "srv/CardList.do"; no separator is added here.
		string url = stBaseURL + "CardList.do";

		//ポスト情報
		WWWForm postData = new WWWForm();


		// The form goes out with no fields, and the "CardList" tag matches the __type that
		// CardListResponse sets.
		ServerWebRequest request = new ServerWebRequest(url, postData, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "CardList", funcs);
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
		return new CardListResponse();
	}
}
