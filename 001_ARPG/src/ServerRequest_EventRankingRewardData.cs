/*
 * Sends EventRankingRewardData for one event_id and parses the reply into the reward_data array of
 * EventRankingRewardDataResponse. The private constructor saves event_id and sets the base class's
 * request and response factory delegates. When the request factory runs, it passes
 * NetworkContext.baseURL to RequestFactory_Common, which adds event_id to a WWWForm and sets
 * sessionExist, the SIM server type and a non-POST method on the request. ParseResponse iterates
 * the parse helper and catches its errors.
 */
using System.Collections.Generic;
using UnityEngine;

// リクエスト


public class EventRankingRewardDataRequest : ServerWebRequestFunctions
{
    public int event_id;

    //************************************************
	//
	// コンストラクタ系
	//
    //************************************************
	private EventRankingRewardDataRequest( int event_id )
	{
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
        this.event_id = event_id;
	}
	public static EventRankingRewardDataRequest Create(int event_id)
	{
		return new EventRankingRewardDataRequest(event_id);
	}
    public ServerWebRequest RequestFactory_Common( ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL )
    {
        // Example: a base URL of "B/" gives "B/EventRankingRewardData.do"; no separator is added
        // between the two parts.
        string url = stBaseURL + "EventRankingRewardData.do";
        WWWForm form = new WWWForm();

        form.AddField("event_id", event_id.ToString());

        var retobj = new ServerWebRequest( url, form, rspDelegate, rspErrDelegate,
                                            errmsgHandler, errmsgHandlerFatal, "EventRankingRewardData",funcs );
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
        return new EventRankingRewardDataResponse();
    }
}

// レスポンス

[System.Serializable]
public class EventRankingRewardDataResponse : ServerWebResponse
{
    public SSvRankRewardData[] reward_data;

    // 明示的に parseResponse に書いているので、初期化は手動です。
    public EventRankingRewardDataResponse()
    {
        // reward_data is null, not an empty array, until the helper fills it.
        reward_data = null;
        __type = "EventRankingRewardData";
    }
    // JSON レスポンスのパース関数
    public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        System.Collections.IEnumerator coroutine = ServerResponseParseHelper.ParseClass_EventRankingRewardDataResponse(dictionary, this);
        while( true )
        {
            // 例外を握りつぶさないこと！！！
            try
            {
                // MoveNext runs in the try while the yield stays outside, as C# rejects yield
                // return in a try with a catch.
                if( !coroutine.MoveNext() ) { break; }
            }
            catch (System.Exception examException)
            {
                System.Exception ex = examException;
                // SetException keeps the error on this response, and the break ends parsing after
                // the first failure.
                SetException(ex);
                break;
            }
			yield return coroutine;
        }
    }
}
