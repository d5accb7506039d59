/*
 * Fetches LINE friend data from LineFriendSearch.do with no parameters and parses it into an
 * SSvLineFriendData array. The private constructor only registers RequestFactory and
 * ResponseFactory on the inherited delegates. RequestFactory hands NetworkContext.baseURL to
 * RequestFactory_Common, which sends an empty form as a session-bound SIM request.
 * LineFriendSearchResponse gets friend_list from the parse helper.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// LINEフレンド検索リクエスト
/// </summary>
public class LineFriendSearchRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// LINEフレンド検索リクエスト
	/// </summary>
	private LineFriendSearchRequest(
	)
	{
		ReqFactoryDelegate  = RequestFactory;
		RespFactoryDelegate = ResponseFactory;

	}

	/// <summary>
	/// リクエストの作成
	/// </summary>
	public static LineFriendSearchRequest Create(
	)
	{
		return new LineFriendSearchRequest(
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
		string url = stBaseURL + "LineFriendSearch.do";

		// No fields are added, so the endpoint and the "LineFriendSearch" tag are all this call
		// carries besides the settings below.
		WWWForm form = new WWWForm();

		ServerWebRequest req = new ServerWebRequest( url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "LineFriendSearch", funcs );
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
		return new LineFriendSearchResponse();
	}
}

/// <summary>
/// LineFriendSearchResponse
/// LINEフレンド検索
/// </summary>
[System.Serializable()]
public class LineFriendSearchResponse : ServerWebResponse
{
	/// <summary>
	/// LINEフレンド情報リスト
	/// </summary>
	public SSvLineFriendData[] friend_list;

	public LineFriendSearchResponse()
	{
		// friend_list is null, not an empty array, until the helper assigns it.
		friend_list = null;

		__type = "LineFriendSearch";
	}

	/// <summary>
	/// ParseResponseの実装
	/// </summary>
	public override IEnumerator ParseResponse( Dictionary<string, object> dictionary )
	{
		IEnumerator e = ServerResponseParseHelper.ParseClass_LineFriendSearchResponse( dictionary, this );
		// Steps the helper until it ends or throws. A throw is recorded with SetException and
		// stops parsing, and keeping the yield outside the try keeps this legal C#.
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
