/*
 * Sends account, LINE account, user name, device and platform details to
 * line/ConfirmLineAccount.do and reads back two account IDs and a result state. The private
 * constructor stores all five values and hooks the base-class delegates to this class's factories.
 * RequestFactory takes NetworkContext.commonURL rather than baseURL and upgrades it to https
 * before RequestFactory_Common builds the form. The request is sent with sessionExist false, and
 * LineConfirmLineAccountResponse fills its fields by stepping through the parse helper.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// LINEユーザーとの引き継ぎアカウント紐付け更新確認リクエスト
/// </summary>
public class LineConfirmLineAccountRequest : ServerWebRequestFunctions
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
	///  LINE上のユーザー名
	/// </summary>
	public string line_user_name;
	/// <summary>
	///  端末識別ID
	/// </summary>
	public string uuid;
	/// <summary>
	///  端末種別(0:Android, 1:iPhone)
	/// </summary>
	public int platform;

	/// <summary>
	/// LINEユーザーとの引き継ぎアカウント紐付け更新確認リクエスト
	/// </summary>
	private LineConfirmLineAccountRequest(
		string account_id,
		string line_account_id,
		string line_user_name,
		string uuid,
		int platform
	)
	{
		ReqFactoryDelegate  = RequestFactory;
		RespFactoryDelegate = ResponseFactory;

		this.account_id = account_id;
		this.line_account_id = line_account_id;
		this.line_user_name = line_user_name;
		this.uuid = uuid;
		this.platform = platform;
	}

	/// <summary>
	/// リクエストの作成
	/// </summary>
	public static LineConfirmLineAccountRequest Create(
		string account_id,
		string line_account_id,
		string line_user_name,
		string uuid,
		int platform
	)
	{
		return new LineConfirmLineAccountRequest(
			account_id,
			line_account_id,
			line_user_name,
			uuid,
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
		string url = stBaseURL + "line/ConfirmLineAccount.do";

		WWWForm form = new WWWForm();
		// The four strings are added as given without conversion; only platform goes through
		// ToString, so 1 becomes "1".
		form.AddField("account_id", account_id);
		form.AddField("line_account_id", line_account_id);
		form.AddField("line_user_name", line_user_name);
		form.AddField("uuid", uuid);
		form.AddField("platform", platform.ToString());

		ServerWebRequest req = new ServerWebRequest( url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "LineConfirmLineAccount", funcs );
		// This request clears sessionExist, whereas the session-bound calls set it true.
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
		// commonURL goes through the same http: to https: swap, so a commonURL that starts with
		// http: is requested over https:, and one already on https: is left unchanged.
		return RequestFactory_Common( rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.commonURL.Replace("http:", "https:") );
	}

	/// <summary>
	/// レスポンスの作成
	/// </summary>
	public static ServerWebResponse ResponseFactory()
	{
		return new LineConfirmLineAccountResponse();
	}
}

/// <summary>
/// LineConfirmLineAccountResponse
/// LINEユーザーとの引き継ぎアカウント紐付け更新確認
/// </summary>
[System.Serializable()]
public class LineConfirmLineAccountResponse : ServerWebResponse
{
	/// <summary>
	/// 引き継ぎ前アカウントID
	/// </summary>
	public string account_id;
	/// <summary>
	/// LINEアカウントID
	/// </summary>
	public string line_account_id;
	/// <summary>
	/// 確認結果(1:引き継ぎ, 2:移行, 3:変更(引き継ぎも含む), 4:解除)
	/// </summary>
	public int res_state;

	public LineConfirmLineAccountResponse()
	{
		account_id = string.Empty;
		line_account_id = string.Empty;
		// res_state starts at 0, which is outside the listed results 1 to 4, and both string
		// fields start empty rather than null.
		res_state = 0;

		__type = "LineConfirmLineAccount";
	}

	/// <summary>
	/// ParseResponseの実装
	/// </summary>
	public override IEnumerator ParseResponse( Dictionary<string, object> dictionary )
	{
		IEnumerator e = ServerResponseParseHelper.ParseClass_LineConfirmLineAccountResponse( dictionary, this );
		// Parsing advances one helper step per iteration. An exception ends it and is handed to
		// SetException.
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
