/*
 * Sends an agreement choice, together with account, LINE account, device and platform details, to
 * line/LineAccountTransfer.do and reads back an account ID. The private constructor stores the
 * five values and registers this class's request and response factories on the base delegates.
 * RequestFactory upgrades NetworkContext.commonURL to https; RequestFactory_Common then appends
 * the path, fills the form and clears sessionExist. LineLineAccountTransferResponse starts with an
 * empty account_id and is filled by the parse helper.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// LINEユーザーとの引き継ぎアカウント移行確認リクエスト
/// </summary>
public class LineLineAccountTransferRequest : ServerWebRequestFunctions
{
	/// <summary>
	///  認証アカウントID
	/// </summary>
	public string account_id;
	/// <summary>
	///  LINEアカウントID
	/// </summary>
	public string line_account_id;
	/// <summary>
	///  端末識別ID
	/// </summary>
	public string uuid;
	/// <summary>
	///  確認結果(0:同意, 1:同意しない)
	/// </summary>
	public int is_agree;
	/// <summary>
	///  端末種別(0:Android, 1:iPhone)
	/// </summary>
	public int platform;

	/// <summary>
	/// LINEユーザーとの引き継ぎアカウント移行確認リクエスト
	/// </summary>
	private LineLineAccountTransferRequest(
		string account_id,
		string line_account_id,
		string uuid,
		int is_agree,
		int platform
	)
	{
		ReqFactoryDelegate  = RequestFactory;
		RespFactoryDelegate = ResponseFactory;

		this.account_id = account_id;
		this.line_account_id = line_account_id;
		this.uuid = uuid;
		// With 0 meaning agree, a caller mapping a bool must send 0 for true and 1 for false.
		this.is_agree = is_agree;
		this.platform = platform;
	}

	/// <summary>
	/// リクエストの作成
	/// </summary>
	public static LineLineAccountTransferRequest Create(
		string account_id,
		string line_account_id,
		string uuid,
		int is_agree,
		int platform
	)
	{
		return new LineLineAccountTransferRequest(
			account_id,
			line_account_id,
			uuid,
			is_agree,
			platform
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
		string url = stBaseURL + "line/LineAccountTransfer.do";

		WWWForm form = new WWWForm();
		// The three strings go into the form unchanged, while is_agree and platform are sent as
		// decimal text; for example, an is_agree of 0 becomes "0".
		form.AddField("account_id", account_id);
		form.AddField("line_account_id", line_account_id);
		form.AddField("uuid", uuid);
		form.AddField("is_agree", is_agree.ToString());
		form.AddField("platform", platform.ToString());

		ServerWebRequest req = new ServerWebRequest( url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "LineLineAccountTransfer", funcs );
		// The session flag is cleared, as in the ConfirmLineAccount call, which also uses
		// commonURL.
		req.sessionExist = false;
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
		// Every http: in commonURL is swapped for https:, so a base starting with http: is
		// requested as https:, and one already on https: is left alone.
		return RequestFactory_Common( rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.commonURL.Replace("http:", "https:") );
	}

	/// <summary>
	/// レスポンスの作成
	/// </summary>
	public static ServerWebResponse ResponseFactory()
	{
		return new LineLineAccountTransferResponse();
	}
}

/// <summary>
/// LineLineAccountTransferResponse
/// LINEユーザーとの引き継ぎアカウント移行確認
/// </summary>
[System.Serializable()]
public class LineLineAccountTransferResponse : ServerWebResponse
{
	/// <summary>
	/// 引き継ぎ前アカウントID
	/// </summary>
	public string account_id;

	public LineLineAccountTransferResponse()
	{
		account_id = string.Empty;

		__type = "LineLineAccountTransfer";
	}

	/// <summary>
	/// ParseResponseの実装
	/// </summary>
	public override IEnumerator ParseResponse( Dictionary<string, object> dictionary )
	{
		IEnumerator e = ServerResponseParseHelper.ParseClass_LineLineAccountTransferResponse( dictionary, this );
		// Runs the helper to completion one step at a time. Any exception ends parsing through
		// SetException rather than escaping.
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
