/*
 * Builds the call that sends one consume_type value to CardExtend.do and is answered by a
 * CardExtendResponse. Create runs the private constructor, which stores RequestFactory and
 * ResponseFactory in inherited delegate fields and keeps the value. RequestFactory then passes
 * NetworkContext.baseURL to RequestFactory_Common. That method puts consume_type into a WWWForm
 * and wraps it in a ServerWebRequest with sessionExist set and ServerType SIM.
 */
using UnityEngine;

/// <summary>
/// CardExtend要求情報。
/// </summary>
public class CardExtendRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// リクエスト固有情報
	/// </summary>
	public int consume_type;

	/// <summary>
	/// Private, so every instance comes from Create with both delegates already set.
	/// </summary>
	private CardExtendRequest(int consume_type)
	{
		//リクエスト生成関数登録
		this.ReqFactoryDelegate = RequestFactory;
		//response生成関数登録
		this.RespFactoryDelegate = ResponseFactory;

		this.consume_type = consume_type;
	}

	public static CardExtendRequest Create(int consume_type)
	{
		CardExtendRequest request = new CardExtendRequest(consume_type);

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
		// The endpoint name is joined with no separator added, so stBaseURL has to end with one:
		// "srv/" yields "srv/CardExtend.do".
		string url = stBaseURL + "CardExtend.do";

		//ポスト情報
		WWWForm postData = new WWWForm();

		postData.AddField("consume_type", this.consume_type.ToString());

		ServerWebRequest request = new ServerWebRequest(url, postData, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "CardExtend", funcs);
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
		return new CardExtendResponse();
	}
}
