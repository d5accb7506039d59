/*
 * Requests EventRankingData with no parameters and parses the reply into
 * EventRankingDataResponse.event_data. The private constructor registers RequestFactory and
 * ResponseFactory as the base class's delegates. RequestFactory fills in NetworkContext.baseURL,
 * and RequestFactory_Common builds a request with sessionExist set and an empty form.
 * ParseResponse drives the parse helper one step at a time and records failures with SetException.
 */
using System.Collections.Generic;
using UnityEngine;

// リクエスト


public class EventRankingDataRequest : ServerWebRequestFunctions
{
    //************************************************
	//
	// コンストラクタ系
	//
    //************************************************
	private EventRankingDataRequest( )
	{
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
	}
	public static EventRankingDataRequest Create()
	{
		return new EventRankingDataRequest();
	}
    public ServerWebRequest RequestFactory_Common( ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL )
    {
        string url = stBaseURL + "EventRankingData.do";
        // No fields are ever added, so this form stays empty.
        WWWForm form = new WWWForm();
        
        var retobj = new ServerWebRequest( url, form, rspDelegate, rspErrDelegate,
                                            errmsgHandler, errmsgHandlerFatal, "EventRankingData",funcs );
        // This request is flagged with sessionExist, unlike CloseEventRankingUserData.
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
        return new EventRankingDataResponse();
    }
}

// レスポンス

[System.Serializable]
public class EventRankingDataResponse : ServerWebResponse
{
    public SSvEventData event_data;

    // 明示的に parseResponse に書いているので、初期化は手動です。
    public EventRankingDataResponse()
    {
        // event_data starts as an empty object rather than null, so it is non-null even if parsing
        // stops before assigning it.
        event_data = new SSvEventData();
        __type = "EventRankingData";
    }
    // JSON レスポンスのパース関数
    public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        System.Collections.IEnumerator coroutine = ServerResponseParseHelper.ParseClass_EventRankingDataResponse(dictionary, this);
        while( true )
        {
            // 例外を握りつぶさないこと！！！
            try
            {
                // Only MoveNext is inside the try, because a yield return may not sit in a try
                // block that has a catch clause.
                if( !coroutine.MoveNext() ) { break; }
            }
            catch (System.Exception examException)
            {
                System.Exception ex = examException;
                // The exception is stored and the loop stops, so ParseResponse itself finishes
                // normally.
                SetException(ex);
                break;
            }
			yield return coroutine;
        }
    }
}
