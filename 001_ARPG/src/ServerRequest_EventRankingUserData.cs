/*
 * Queries EventRankingUserData for an event_id and user_id pair and parses the reply into the
 * user_data object of EventRankingUserDataResponse. The constructor stores both ids and registers
 * RequestFactory and ResponseFactory with the base class. RequestFactory_Common, reached through
 * RequestFactory with NetworkContext.baseURL, writes the ids into a form and sets the session,
 * server type and HTTP method flags on the ServerWebRequest. ParseResponse runs the helper
 * coroutine to its end or to its first exception.
 */
using System.Collections.Generic;
using UnityEngine;

// リクエスト


public class EventRankingUserDataRequest : ServerWebRequestFunctions
{
    public int event_id;
    public int user_id;

    //************************************************
	//
	// コンストラクタ系
	//
    //************************************************
	private EventRankingUserDataRequest( int event_id, int user_id )
	{
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
        this.event_id = event_id;
        this.user_id = user_id;
	}
	public static EventRankingUserDataRequest Create(int event_id, int user_id)
	{
		return new EventRankingUserDataRequest(event_id, user_id);
	}
    public ServerWebRequest RequestFactory_Common( ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL )
    {
        string url = stBaseURL + "EventRankingUserData.do";
        WWWForm form = new WWWForm();

        form.AddField("event_id", event_id.ToString());
        // Both ids are always added, so the form has exactly two fields, for example event_id "3"
        // and user_id "100".
        form.AddField("user_id", user_id.ToString());

        var retobj = new ServerWebRequest( url, form, rspDelegate, rspErrDelegate,
                                            errmsgHandler, errmsgHandlerFatal, "EventRankingUserData",funcs );
        // CloseEventRankingUserData sends only user_id and sets sessionExist false; this call also
        // carries event_id and sets sessionExist true.
        retobj.sessionExist = true;
        retobj.ServerType	= SERVER_TYPE.SIM;
        retobj.isHttpMethodPOST = false;

        return retobj;
    }
    public ServerWebRequest RequestFactory( ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs )
    {
        return RequestFactory_Common( rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL );
    }

    //************************************************
	//
	// レスポンス系
	//
	//************************************************

    // レスポンスの生成
    public static ServerWebResponse ResponseFactory()
    {
        return new EventRankingUserDataResponse();
    }
}

// レスポンス

[System.Serializable]
public class EventRankingUserDataResponse : ServerWebResponse
{
    public SSvRankUserData user_data;

    // 明示的に parseResponse に書いているので、初期化は手動です。
    public EventRankingUserDataResponse()
    {
        // user_data begins as a fresh SSvRankUserData rather than null.
        user_data = new SSvRankUserData();
        __type = "EventRankingUserData";
    }
    // JSON レスポンスのパース関数
    public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        System.Collections.IEnumerator coroutine = ServerResponseParseHelper.ParseClass_EventRankingUserDataResponse(dictionary, this);
        while( true )
        {
            // 例外を握りつぶさないこと！！！
            try
            {
                // Only MoveNext is guarded, because a yield return cannot appear inside a try
                // block that has a catch clause.
                if( !coroutine.MoveNext() ) { break; }
            }
            catch (System.Exception examException)
            {
                System.Exception ex = examException;
                SetException(ex);
                break;
            }
			// Yields the inner enumerator after each step it completes.
			yield return coroutine;
        }
    }
}
