/*
 * Adds users to a chat room through LineChatAddMember.do and reads back a success flag and a state
 * code. The private constructor stores the room ID and the target user IDs and registers this
 * class's factories on the base delegates. RequestFactory uses NetworkContext.chatURL, and
 * RequestFactory_Common tags the request with the CHAT server type instead of SIM.
 * LineChatAddMemberResponse starts both result fields at 0 and fills them through the parse
 * helper.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// LINEチャットにメンバーを追加するリクエスト
/// </summary>
public class LineChatAddMemberRequest : ServerWebRequestFunctions
{
	/// <summary>
	///  ルームID
	/// </summary>
	public long room_id;
	/// <summary>
	///  ユーザーID
	/// </summary>
	public int[] target_user_id;

	/// <summary>
	/// LINEチャットにメンバーを追加するリクエスト
	/// </summary>
	private LineChatAddMemberRequest(
		long room_id,
		int[] target_user_id
	)
	{
		ReqFactoryDelegate  = RequestFactory;
		RespFactoryDelegate = ResponseFactory;

		// room_id is a long, so IDs beyond the int range are kept, and it is later sent as the
		// long's decimal text.
		this.room_id = room_id;
		this.target_user_id = target_user_id;
	}

	/// <summary>
	/// リクエストの作成
	/// </summary>
	public static LineChatAddMemberRequest Create(
		long room_id,
		int[] target_user_id
	)
	{
		return new LineChatAddMemberRequest(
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
		string url = stBaseURL + "LineChatAddMember.do";

		WWWForm form = new WWWForm();
		form.AddField("room_id", room_id.ToString());
		// Every user ID is added under the repeated key target_user_id, so {5, 9} gives two
		// fields. A null or empty array adds none, which leaves room_id as the only field.
		if ( target_user_id != null && target_user_id.Length > 0 ){
			foreach ( var e in target_user_id ) { form.AddField( "target_user_id", e.ToString() ); }
		}

		ServerWebRequest req = new ServerWebRequest( url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "LineChatAddMember", funcs );
		req.sessionExist = true;
		req.ServerType = ServerWebRequestFunctions.SERVER_TYPE.CHAT;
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
		return RequestFactory_Common( rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.chatURL );
	}

	/// <summary>
	/// レスポンスの作成
	/// </summary>
	public static ServerWebResponse ResponseFactory()
	{
		return new LineChatAddMemberResponse();
	}
}

/// <summary>
/// LineChatAddMemberResponse
/// LINEチャットにメンバーを追加する
/// </summary>
[System.Serializable()]
public class LineChatAddMemberResponse : ServerWebResponse
{
	/// <summary>
	/// 結果ステータス(0:失敗, 1:成功)
	/// </summary>
	public int is_success;
	/// <summary>
	/// 状態(0:正常, -1:失敗, -2:権限なし, -3:メンバーが存在しない, -4:メンバー一括追加中)
	/// </summary>
	public int state;

	public LineChatAddMemberResponse()
	{
		is_success = 0;
		// Before parsing, state reads 0, which the field comment lists as normal, while is_success
		// reads 0, listed as failure.
		state = 0;

		__type = "LineChatAddMember";
	}

	/// <summary>
	/// ParseResponseの実装
	/// </summary>
	public override IEnumerator ParseResponse( Dictionary<string, object> dictionary )
	{
		IEnumerator e = ServerResponseParseHelper.ParseClass_LineChatAddMemberResponse( dictionary, this );
		// Only MoveNext sits in the try and the yield stays outside it, since C# does not allow
		// yield return inside a try that has a catch.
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
