/*
 * Sends a year and a month to iap/UserAgeChangeExec.do and reads back a limit in seconds. Create
 * is the only public way to build the request; its constructor stores both values and wires the
 * inherited factory delegates. RequestFactory upgrades NetworkContext.baseURL to https before
 * RequestFactory_Common appends the path and fills the form. IapUserAgeChangeExecResponse starts
 * with limit at 0 and is filled by driving the parse helper's enumerator.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 年齢変更APIを実行するリクエスト
/// </summary>
public class IapUserAgeChangeExecRequest : ServerWebRequestFunctions
{
	/// <summary>
	///  西暦
	/// </summary>
	public int year;
	/// <summary>
	/// 月
	/// </summary>
	public int month;

	/// <summary>
	/// 年齢変更APIを実行するリクエスト
	/// </summary>
	private IapUserAgeChangeExecRequest(
		int year,
		int month
	)
	{
		ReqFactoryDelegate  = RequestFactory;
		RespFactoryDelegate = ResponseFactory;

		this.year = year;
		this.month = month;
	}

	/// <summary>
	/// リクエストの作成
	/// </summary>
	public static IapUserAgeChangeExecRequest Create(
		int year,
		int month
	)
	{
		return new IapUserAgeChangeExecRequest(
			year,
			month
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
		string url = stBaseURL + "iap/UserAgeChangeExec.do";

		WWWForm form = new WWWForm();
		// Both values go out as decimal text with no range check here, so a month of 13 or a
		// negative year is sent unchanged.
		form.AddField("year", year.ToString());
		form.AddField("month", month.ToString());

		ServerWebRequest req = new ServerWebRequest( url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "IapUserAgeChangeExec", funcs );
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
		// Replace swaps every http: substring for https:. A base URL beginning with http: is
		// therefore sent as https:, while one already beginning with https: contains no http: and
		// stays as it is.
		return RequestFactory_Common( rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL.Replace("http:", "https:") );
	}

	/// <summary>
	/// レスポンスの作成
	/// </summary>
	public static ServerWebResponse ResponseFactory()
	{
		return new IapUserAgeChangeExecResponse();
	}
}

/// <summary>
/// IapUserAgeChangeExecResponse
/// 年齢変更APIを実行する
/// </summary>
[System.Serializable()]
public class IapUserAgeChangeExecResponse : ServerWebResponse
{
	/// <summary>
	/// どれくらいの期間でこのユーザーの年齢が変更され再度変更が出来る可能性が出来るのか
	/// 返却値は秒
	/// </summary>
	public int limit;

	public IapUserAgeChangeExecResponse()
	{
		limit = 0;

		__type = "IapUserAgeChangeExec";
	}

	/// <summary>
	/// ParseResponseの実装
	/// </summary>
	public override IEnumerator ParseResponse( Dictionary<string, object> dictionary )
	{
		IEnumerator e = ServerResponseParseHelper.ParseClass_IapUserAgeChangeExecResponse( dictionary, this );
		// Steps the helper one MoveNext at a time. A throw is passed to SetException and ends the
		// loop, and an exhausted helper ends it normally.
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
