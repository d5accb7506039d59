/*
 * Fetches invitation rewards from LineInvitationRewardList.do with an empty form. It parses the
 * reply into a current count, a reward array and a list of invited users. The private constructor
 * only wires this class's factories into the inherited delegates. RequestFactory passes
 * NetworkContext.baseURL to RequestFactory_Common, which builds a session-bound SIM request.
 * LineInvitationRewardListResponse starts at 0 and null and is filled by the shared parse helper.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 招待報酬受け取り一覧取得リクエスト
/// </summary>
public class LineInvitationRewardListRequest : ServerWebRequestFunctions
{
	/// <summary>
	/// 招待報酬受け取り一覧取得リクエスト
	/// </summary>
	private LineInvitationRewardListRequest(
	)
	{
		ReqFactoryDelegate  = RequestFactory;
		RespFactoryDelegate = ResponseFactory;

	}

	/// <summary>
	/// リクエストの作成
	/// </summary>
	public static LineInvitationRewardListRequest Create(
	)
	{
		return new LineInvitationRewardListRequest(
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
		string url = stBaseURL + "LineInvitationRewardList.do";

		WWWForm form = new WWWForm();

		ServerWebRequest req = new ServerWebRequest( url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "LineInvitationRewardList", funcs );
		// The request needs a session and targets the SIM server type. Its
		// "LineInvitationRewardList" tag is the same string the response uses as __type.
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
		return new LineInvitationRewardListResponse();
	}
}

/// <summary>
/// LineInvitationRewardListResponse
/// 招待報酬受け取り一覧取得
/// </summary>
[System.Serializable()]
public class LineInvitationRewardListResponse : ServerWebResponse
{
	/// <summary>
	/// 現在の招待人数
	/// </summary>
	public int current_invitation_num;
	/// <summary>
	/// 報酬リスト
	/// </summary>
	public SSvLineReward[] reward_list;
	/// <summary>
	/// 招待済みのユーザーリスト
	/// </summary>
	public string[] invited_list;

	public LineInvitationRewardListResponse()
	{
		current_invitation_num = 0;
		// Both arrays stay null until the helper assigns them, so code reading them must handle
		// null as well as empty.
		reward_list = null;
		invited_list = null;

		__type = "LineInvitationRewardList";
	}

	/// <summary>
	/// ParseResponseの実装
	/// </summary>
	public override IEnumerator ParseResponse( Dictionary<string, object> dictionary )
	{
		IEnumerator e = ServerResponseParseHelper.ParseClass_LineInvitationRewardListResponse( dictionary, this );
		// Each MoveNext is guarded. On an exception the loop records it with SetException and
		// returns without yielding again.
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
