/*
 * Sends one user ID to Iine.do and reads back a count and an owner name. The private constructor
 * stores the ID and registers RequestFactory and ResponseFactory on the base class. RequestFactory
 * hands NetworkContext.baseURL to RequestFactory_Common, which builds the form and a session-bound
 * SIM ServerWebRequest. IineResponse begins with num at 0 and an empty name, and ParseResponse
 * fills them through the shared helper.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 相手のグッドにいいねをするリクエスト
/// </summary>
public class IineRequest : ServerWebRequestFunctions
{
	/// <summary>
	///  いいね先のグッドのユーザーID
	/// </summary>
	public int good_user_id;

	/// <summary>
	/// 相手のグッドにいいねをするリクエスト
	/// </summary>
	private IineRequest(
		int good_user_id
	)
	{
		ReqFactoryDelegate  = RequestFactory;
		RespFactoryDelegate = ResponseFactory;

		this.good_user_id = good_user_id;
	}

	/// <summary>
	/// リクエストの作成
	/// </summary>
	public static IineRequest Create(
		int good_user_id
	)
	{
		return new IineRequest(
			good_user_id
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
		string url = stBaseURL + "Iine.do";

		WWWForm form = new WWWForm();
		// The ID is the only form field and is sent as decimal text, so 42 becomes "42".
		form.AddField("good_user_id", good_user_id.ToString());

		ServerWebRequest req = new ServerWebRequest( url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "Iine", funcs );
		// The request is marked as needing a session, targets the SIM server type and has
		// isHttpMethodPOST cleared. The "Iine" tag passed to the constructor is the same string
		// the response sets as __type.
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
		return new IineResponse();
	}
}

/// <summary>
/// IineResponse
/// 相手のグッドにいいねをする
/// </summary>
[System.Serializable()]
public class IineResponse : ServerWebResponse
{
	/// <summary>
	/// いいねの数
	/// </summary>
	public int num;

	/// <summary>
	/// グッドのオーナー名
	/// </summary>
	public string name;

	public IineResponse()
	{
		num = 0;
		// name starts as an empty string rather than null, so code that reads it before parsing
		// sees "" and not null.
		name = string.Empty;

		__type = "Iine";
	}

	/// <summary>
	/// ParseResponseの実装
	/// </summary>
	public override IEnumerator ParseResponse( Dictionary<string, object> dictionary )
	{
		IEnumerator e = ServerResponseParseHelper.ParseClass_IineResponse( dictionary, this );
		// Any exception from the helper is stored with SetException and stops the loop. The yield
		// happens outside the try because C# forbids yield return in a try that has a catch.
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
