/*
 * Sends an access token, a room ID and target user IDs to line/LineChatAddMemberMes.do and reads
 * back a success flag and a state code. The private constructor stores the three values and points
 * the inherited delegates at this class's factories. Although it also adds chat members,
 * RequestFactory uses NetworkContext.baseURL upgraded to https, and the request is tagged SIM
 * rather than CHAT. LineLineChatAddMemberMesResponse starts both fields at 0 and fills them
 * through the parse helper.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// LINE呼び出しLINEチャットにメンバーを追加するメッセージ送信リクエスト
/// </summary>
public class LineLineChatAddMemberMesRequest : ServerWebRequestFunctions
{
	/// <summary>
	///  リクエストアクセストークン
	/// </summary>
	public string request_access_token;
	/// <summary>
	///  ルームID
	/// </summary>
	public long room_id;
	/// <summary>
	///  ユーザーID
	/// </summary>
	public int[] target_user_id;

	/// <summary>
	/// LINE呼び出しLINEチャットにメンバーを追加するメッセージ送信リクエスト
	/// </summary>
	private LineLineChatAddMemberMesRequest(
		string request_access_token,
		long room_id,
		int[] target_user_id
	)
	{
		ReqFactoryDelegate  = RequestFactory;
		RespFactoryDelegate = ResponseFactory;

		this.request_access_token = request_access_token;
		this.room_id = room_id;
		this.target_user_id = target_user_id;
	}

	/// <summary>
	/// リクエストの作成
	/// </summary>
	public static LineLineChatAddMemberMesRequest Create(
		string request_access_token,
		long room_id,
		int[] target_user_id
	)
	{
		return new LineLineChatAddMemberMesRequest(
			request_access_token,
			room_id,
			target_user_id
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
		string url = stBaseURL + "line/LineChatAddMemberMes.do";

		WWWForm form = new WWWForm();
		// The token string is added as given, followed by room_id as the long's decimal text.
		form.AddField("request_access_token", request_access_token);
		form.AddField("room_id", room_id.ToString());
		// Each target ID adds another target_user_id field, so {5, 9} sends two. The check skips a
		// null array, and an empty one adds nothing.
		if ( target_user_id != null && target_user_id.Length > 0 ){
			foreach ( var e in target_user_id ) { form.AddField( "target_user_id", e.ToString() ); }
		}

		ServerWebRequest req = new ServerWebRequest( url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "LineLineChatAddMemberMes", funcs );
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
		// Every http: in baseURL is replaced by https:, so an http: base becomes https: and an
		// https: base stays unchanged.
		return RequestFactory_Common( rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL.Replace("http:", "https:") );
	}

	/// <summary>
	/// レスポンスの作成
	/// </summary>
	public static ServerWebResponse ResponseFactory()
	{
		return new LineLineChatAddMemberMesResponse();
	}
}

/// <summary>
/// LineLineChatAddMemberMesResponse
/// LINE呼び出しLINEチャットにメンバーを追加するメッセージ送信
/// </summary>
[System.Serializable()]
public class LineLineChatAddMemberMesResponse : ServerWebResponse
{
	/// <summary>
	/// 結果ステータス(0:失敗, 1:成功)
	/// </summary>
	public int is_success;
	/// <summary>
	/// 状態(0:正常, -1:失敗, -2:権限なし, -3:メンバーが存在しない, -4:メンバー一括追加中)
	/// </summary>
	public int state;

	public LineLineChatAddMemberMesResponse()
	{
		is_success = 0;
		// is_success 0 is failure according to the field comment, so an unparsed response reads as
		// failed with state 0.
		state = 0;

		__type = "LineLineChatAddMemberMes";
	}

	/// <summary>
	/// ParseResponseの実装
	/// </summary>
	public override IEnumerator ParseResponse( Dictionary<string, object> dictionary )
	{
		IEnumerator e = ServerResponseParseHelper.ParseClass_LineLineChatAddMemberMesResponse( dictionary, this );
		// Stops at the helper's end or at its first exception, which goes to SetException.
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
