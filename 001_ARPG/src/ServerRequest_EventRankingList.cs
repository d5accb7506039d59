/*
 * Requests one slice of an event's ranking, given by event_id and the ranking_from and ranking_to
 * bounds, and parses the result into the rank_list array of EventRankingListResponse. Create
 * stores the three values, and the constructor wires RequestFactory and ResponseFactory into the
 * base class. RequestFactory later calls RequestFactory_Common with NetworkContext.baseURL to put
 * the values into a form. ParseResponse advances the parse helper and stores any exception with
 * SetException.
 */
using System.Collections.Generic;
using UnityEngine;

// リクエスト


public class EventRankingListRequest : ServerWebRequestFunctions
{
    /// <summary>
    /// These public fields are read only when the request is built, so changing them after Create
    /// but before the factory runs changes what is sent.
    /// </summary>
    public int event_id;
    public int ranking_from;
    public int ranking_to;

    //************************************************
	//
	// コンストラクタ系
	//
    //************************************************
	private EventRankingListRequest( int event_id, int ranking_from, int ranking_to )
	{
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
        this.event_id = event_id;
        this.ranking_from = ranking_from;
        this.ranking_to = ranking_to;
	}
	public static EventRankingListRequest Create(int event_id, int ranking_from, int ranking_to)
	{
		return new EventRankingListRequest(event_id, ranking_from, ranking_to);
	}
    public ServerWebRequest RequestFactory_Common( ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL )
    {
        string url = stBaseURL + "EventRankingList.do";
        WWWForm form = new WWWForm();

        // The bounds go out unchanged as decimal strings; no range or order check is made here.
        form.AddField("event_id", event_id.ToString());
        form.AddField("ranking_from", ranking_from.ToString());
        form.AddField("ranking_to", ranking_to.ToString());

        var retobj = new ServerWebRequest( url, form, rspDelegate, rspErrDelegate,
                                            errmsgHandler, errmsgHandlerFatal, "EventRankingList",funcs );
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
        return new EventRankingListResponse();
    }
}

// レスポンス

[System.Serializable]
public class EventRankingListResponse : ServerWebResponse
{
    public SSvRankData[] rank_list;

    // 明示的に parseResponse に書いているので、初期化は手動です。
    public EventRankingListResponse()
    {
        // rank_list stays null until the parse helper assigns it, so readers must handle null if
        // parsing fails first.
        rank_list = null;
        __type = "EventRankingList";
    }
    // JSON レスポンスのパース関数
    public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        System.Collections.IEnumerator coroutine = ServerResponseParseHelper.ParseClass_EventRankingListResponse(dictionary, this);
        while( true )
        {
            // 例外を握りつぶさないこと！！！
            try
            {
                // The try guards only MoveNext because C# does not allow yield return inside a try
                // that has a catch.
                if( !coroutine.MoveNext() ) { break; }
            }
            catch (System.Exception examException)
            {
                System.Exception ex = examException;
                SetException(ex);
                break;
            }
			// Each step yields the helper enumerator object, not the value it produced.
			yield return coroutine;
        }
    }
}
