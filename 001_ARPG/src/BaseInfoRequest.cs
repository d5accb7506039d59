/*
 * Builds and parses the BaseInfo.do server call. Create stores the target IDs and the locality
 * flag, and the private constructor hooks RequestFactory and ResponseFactory into the inherited
 * delegates. RequestFactory passes NetworkContext.baseURL to RequestFactory_Common, which appends
 * the endpoint, packs the fields into a WWWForm and returns a configured ServerWebRequest.
 * BaseInfoResponse starts with a null info_list and fills it by stepping through the shared parse
 * helper, recording any exception that helper throws.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 基本情報を取得するリクエスト
/// </summary>
public class BaseInfoRequest : ServerWebRequestFunctions
{
	/// <summary>
	///  対象システム管理ID
	/// </summary>
	public int[] std_ids;
	/// <summary>
	///  ご当地情報も取得するかどうか
	/// </summary>
	public int get_locality;

	/// <summary>
	/// 基本情報を取得するリクエスト
	/// </summary>
	private BaseInfoRequest(
		int[] std_ids,
		int get_locality
	)
	{
		// Both delegates are set first, so every instance that Create returns already carries its
		// own request and response builders.
		ReqFactoryDelegate  = RequestFactory;
		RespFactoryDelegate = ResponseFactory;

		this.std_ids = std_ids;
		this.get_locality = get_locality;
	}

	/// <summary>
	/// リクエストの作成
	/// </summary>
	public static BaseInfoRequest Create(
		int[] std_ids,
		int get_locality
	)
	{
		return new BaseInfoRequest(
			std_ids,
			get_locality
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
		string url = stBaseURL + "BaseInfo.do";

		WWWForm form = new WWWForm();
		// Each ID becomes its own std_ids field, so {3, 7} sends std_ids=3 and std_ids=7. A null
		// or empty array sends no std_ids field at all, and the null check keeps foreach from
		// throwing.
		if ( std_ids != null && std_ids.Length > 0 ){
			foreach ( var e in std_ids ) { form.AddField( "std_ids", e.ToString() ); }
		}
		form.AddField("get_locality", get_locality.ToString());

		ServerWebRequest req = new ServerWebRequest( url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "BaseInfo", funcs );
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
		return new BaseInfoResponse();
	}
}

/// <summary>
/// BaseInfoResponse
/// 基本情報を取得する
/// </summary>
[System.Serializable()]
public class BaseInfoResponse : ServerWebResponse
{
	/// <summary>
	/// 基本情報
	/// </summary>
	public SSvBaseInfo[] info_list;

	public BaseInfoResponse()
	{
		info_list = null;

		__type = "BaseInfo";
	}

	/// <summary>
	/// ParseResponseの実装
	/// </summary>
	public override IEnumerator ParseResponse( Dictionary<string, object> dictionary )
	{
		IEnumerator e = ServerResponseParseHelper.ParseClass_BaseInfoResponse( dictionary, this );
		// yield return is not allowed inside a try block that has a catch, so only MoveNext is
		// wrapped and the yield sits outside. On an exception the error goes to SetException and
		// parsing stops instead of escaping to the caller.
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
