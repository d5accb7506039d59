/*
 * Asks the server to enhance one card using a set of material cards. It sends the target's card_id
 * and the mat_ids array to CardCompose.do, and receives the enhancement data in
 * CardComposeResponse.order_train. Create goes through the private constructor, which stores the
 * values and wires the inherited request and response delegates. The materials go out as repeated
 * form entries.
 */
using UnityEngine;

/// <summary>
/// 強化実行
/// </summary>
public class CardComposeRequest : ServerWebRequestFunctions
{
	public long card_id;	// 強化対象所持カードID
	public long[] mat_ids;	// 素材所持カードID
	
	private CardComposeRequest(
		long card_id,	// 強化対象所持カードID
		long[] mat_ids	// 素材所持カードID
	)
	{
		ReqFactoryDelegate = new ServerWebRequestFactoryDelegate(RequestFactory);
		RespFactoryDelegate = new ServerResponseFactoryDelegate(ResponseFactory);
		
		this.card_id = card_id;
		this.mat_ids = mat_ids;
	}

	public static CardComposeRequest Create(
		long card_id,	// 強化対象所持カードID
		long[] mat_ids	// 素材所持カードID
	)
	{
		return new CardComposeRequest(card_id, mat_ids);
	}
	
	public ServerWebRequest RequestFactory_Common(
		ServerResponseDelegate rspDelegate,
		ServerResponseDelegate rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs,
		string stBaseURL)
	{
		string url = stBaseURL + "CardCompose.do";
		WWWForm form = new WWWForm();
		
		// card_id is always sent, even when there are no materials.
		form.AddField("card_id", this.card_id.ToString());
		// Each material becomes its own "mat_ids" entry, in order, e.g. {10, 11, 12} adds three
		// entries. A null or empty array sends only card_id.
		if (this.mat_ids != null && this.mat_ids.Length > 0)
		{
			foreach (long vals in this.mat_ids)
			{
				form.AddField("mat_ids", vals.ToString());
			}
		}
		ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "CardCompose", funcs);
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
		// Uses NetworkContext.baseURL as the base.
		return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
	}

	public static ServerWebResponse ResponseFactory()
	{
		return new CardComposeResponse();
	}
}

/// <summary>
/// 強化実行
/// 最後のレスポンス要素
/// </summary>
[System.Serializable]
public class CardComposeResponse : ServerWebResponse
{
	public SSvTrainOrderData order_train;	// 強化を行った際のデータ

	
	public CardComposeResponse()
	{
		// order_train starts as a new object rather than null, so its fields can be read before
		// parsing without a null check.
		this.order_train = new SSvTrainOrderData();
		this.__type = "CardCompose";
	}
	public override System.Collections.IEnumerator ParseResponse(System.Collections.Generic.Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator __e = ServerResponseParseHelper.ParseClass_CardComposeResponse(dictionary, this);
		// MoveNext is guarded because a yield may not sit inside a try that has a catch. A failure
		// is stored through SetException and ends the loop.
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
