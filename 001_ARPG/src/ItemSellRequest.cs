/*
 * Sells a quantity of one item through ItemSell.do and reads back the resulting money value.
 * Create stores item_id and sell_count through the private constructor, which also points the
 * inherited delegates at this class's factories. RequestFactory passes NetworkContext.baseURL to
 * RequestFactory_Common, which sends both numbers as form text in a session-bound SIM request.
 * ItemSellResponse starts money at 0, and the parse helper sets it.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// アイテムを売却するリクエスト
/// </summary>
public class ItemSellRequest : ServerWebRequestFunctions
{
	/// <summary>
	///  アイテムの id
	/// </summary>
	public int item_id;
	/// <summary>
	///  売却個数
	/// </summary>
	public int sell_count;

	/// <summary>
	/// アイテムを売却するリクエスト
	/// </summary>
	private ItemSellRequest(
		int item_id,
		int sell_count
	)
	{
		ReqFactoryDelegate  = RequestFactory;
		RespFactoryDelegate = ResponseFactory;

		this.item_id = item_id;
		this.sell_count = sell_count;
	}

	/// <summary>
	/// リクエストの作成
	/// </summary>
	public static ItemSellRequest Create(
		int item_id,
		int sell_count
	)
	{
		return new ItemSellRequest(
			item_id,
			sell_count
		);
	}

	/// <summary>
	/// RequestFactoryの実装 (Common)
	/// </summary>
	public ServerWebRequest RequestFactory_Common(
		ServerResponseDelegate rspDelegate,
		ServerResponseDelegate rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs,
		string stBaseURL
	)
	{
		string url = stBaseURL + "ItemSell.do";

		WWWForm form = new WWWForm();
		// Both numbers go out as plain decimal strings with no check here, so a sell_count of 0 or
		// below reaches the server as given; for example, -1 is sent as "-1".
		form.AddField("item_id", item_id.ToString());
		form.AddField("sell_count", sell_count.ToString());

		ServerWebRequest req = new ServerWebRequest( url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "ItemSell", funcs );
		req.sessionExist = true;
		req.ServerType = ServerWebRequestFunctions.SERVER_TYPE.SIM;
		req.isHttpMethodPOST = false;
		return req;
	}

	/// <summary>
	/// RequestFactoryの実装
	/// </summary>
	public ServerWebRequest RequestFactory(
		ServerResponseDelegate rspDelegate,
		ServerResponseDelegate rspErrDelegate,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
		ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
		ServerWebRequestFunctions funcs
	)
	{
		return RequestFactory_Common( rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL );
	}

	/// <summary>
	/// レスポンスの作成
	/// </summary>
	public static ServerWebResponse ResponseFactory()
	{
		return new ItemSellResponse();
	}
}

/// <summary>
/// ItemSellResponse
/// アイテムを売却する
/// </summary>
[System.Serializable()]
public class ItemSellResponse : ServerWebResponse
{
	/// <summary>
	/// 所持金
	/// </summary>
	public int money;

	public ItemSellResponse()
	{
		// money reads 0 until the helper sets it, so a parse that stops early through SetException
		// can leave it at 0.
		money = 0;

		__type = "ItemSell";
	}

	/// <summary>
	/// ParseResponseの実装
	/// </summary>
	public override IEnumerator ParseResponse( Dictionary<string, object> dictionary )
	{
		IEnumerator e = ServerResponseParseHelper.ParseClass_ItemSellResponse( dictionary, this );
		// Drives the helper enumerator and captures its exceptions with SetException instead of
		// letting them propagate.
		while ( true )
		{
			try
			{
				if ( e.MoveNext() == false ) { break; }
			}
			catch ( Exception ex )
			{
				SetException( ex );
				break;
			}
			yield return e;
		}
	}
}
