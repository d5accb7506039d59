/*
 * Asks the server to evolve one owned card, sending its card_id to CardEvolve.do, and receives the
 * evolution data in CardEvolveResponse.evo_data. Create goes through the private constructor,
 * which stores card_id and binds the inherited delegates to RequestFactory and ResponseFactory.
 * RequestFactory passes NetworkContext.baseURL into RequestFactory_Common.
 */
using UnityEngine;

/// <summary>
/// 進化実行
/// </summary>
public class CardEvolveRequest : ServerWebRequestFunctions
{
	public long card_id;	// 進化対象所持カードID
	
	private CardEvolveRequest(
		long card_id	// 進化対象所持カードID
	)
	{
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);
		
		this.card_id = card_id;
	}

	public static CardEvolveRequest Create(
		long card_id	// 進化対象所持カードID
	)
	{
		return new CardEvolveRequest(card_id);
	}
	
	public ServerWebRequest RequestFactory_Common(
		ServerResponseDelegate rspDelegate,
		ServerResponseDelegate rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs,
		string stBaseURL)
	{
		string url = stBaseURL + "CardEvolve.do";
		WWWForm form = new WWWForm();
		
		// card_id is a long sent as decimal text and is the only form field.
		form.AddField("card_id", this.card_id.ToString());
		// The "CardEvolve" tag is the same string used for the response's __type.
		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "CardEvolve", funcs);
		req.sessionExist = true;
		req.ServerType = SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		
		
		return req;
	}

	public ServerWebRequest RequestFactory(
		ServerResponseDelegate rspDelegate,
		ServerResponseDelegate rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs)
	{
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new CardEvolveResponse();
	}
}

/// <summary>
/// 進化実行
/// 最後のレスポンス要素
/// </summary>
[System.Serializable]
public class CardEvolveResponse : ServerWebResponse
{
	public SSvEvoOrderData evo_data;	// 進化を行ったときのデータ

	
	public CardEvolveResponse()
	{
		// evo_data is created up front, so it is never null before ParseResponse fills it.
		this.evo_data = new SSvEvoOrderData();
		this.__type = "CardEvolve";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator __e = ServerResponseParseHelper.ParseClass_CardEvolveResponse(dictionary, this);
		// An exception thrown while advancing the parser is passed to SetException and stops
		// iteration instead of propagating.
		while(true)
		{
			try {
				if (!__e.MoveNext())
				{
					break;
				}
			} catch (System.Exception __ex) {
				SetException( __ex );
				break;
			}
			yield return __e;
		}
	}
}
