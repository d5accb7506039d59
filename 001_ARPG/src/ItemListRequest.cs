/*
 * Requests the item list from ItemList.do with no parameters and parses the reply into an array of
 * SSvItemData. Create and the private constructor only wire the inherited request and response
 * delegates, since there are no fields to store. RequestFactory supplies NetworkContext.baseURL,
 * and RequestFactory_Common appends the endpoint and wraps an empty form in a session-bound SIM
 * request. ItemListResponse fills list by stepping through the parse helper.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// アイテム一覧を取得するリクエスト
/// </summary>
public class ItemListRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// アイテム一覧を取得するリクエスト
	/// </summary>
	private ItemListRequest(
	)
	{
		ReqFactoryDelegate  = RequestFactory;
		RespFactoryDelegate = ResponseFactory;

	}

	/// <summary>
	/// リクエストの作成
	/// </summary>
	public static ItemListRequest Create(
	)
	{
		return new ItemListRequest(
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
		string url = stBaseURL + "ItemList.do";

		// The form stays empty but is still created and passed, because the ServerWebRequest
		// constructor takes a form argument.
		WWWForm form = new WWWForm();

		ServerWebRequest req = new ServerWebRequest( url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "ItemList", funcs );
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
		return new ItemListResponse();
	}
}

/// <summary>
/// ItemListResponse
/// アイテム一覧を取得する
/// </summary>
[System.Serializable()]
public class ItemListResponse : ServerWebResponse
{
	/// <summary>
	/// アイテム一覧
	/// </summary>
	public SSvItemData[] list;

	public ItemListResponse()
	{
		// list stays null until parsing assigns it, so readers must check for null before use.
		list = null;

		__type = "ItemList";
	}

	/// <summary>
	/// ParseResponseの実装
	/// </summary>
	public override IEnumerator ParseResponse( Dictionary<string, object> dictionary )
	{
		IEnumerator e = ServerResponseParseHelper.ParseClass_ItemListResponse( dictionary, this );
		// Each helper step runs inside the try. A throw goes to SetException and ends iteration;
		// otherwise the helper itself is yielded and the loop repeats.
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
