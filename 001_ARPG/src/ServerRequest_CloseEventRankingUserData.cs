/*
 * Builds the CloseEventRankingUserData call for one user_id and turns its JSON reply into a
 * CloseEventRankingUserDataResponse. Create stores the id, and the private constructor hands
 * RequestFactory and ResponseFactory to the base class as delegates, so the request is built only
 * when those delegates are invoked. RequestFactory passes NetworkContext.baseURL to
 * RequestFactory_Common, which puts user_id into a WWWForm and configures the ServerWebRequest.
 * ParseResponse steps the parse helper and stores any exception on the response.
 */
using System.Collections.Generic;
using UnityEngine;

// リクエスト


public class CloseEventRankingUserDataRequest : ServerWebRequestFunctions
{
    public int user_id;

    //************************************************
	//
	// コンストラクタ系
	//
    //************************************************
	private CloseEventRankingUserDataRequest( int user_id )
	{
        // The base class keeps these delegates: RequestFactory produces the outgoing request and
        // ResponseFactory the empty object that the reply is parsed into.
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
        this.user_id = user_id;
	}
	public static CloseEventRankingUserDataRequest Create(int user_id)
	{
		return new CloseEventRankingUserDataRequest(user_id);
	}
    public ServerWebRequest RequestFactory_Common( ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL )
    {
        // The URL is built by plain concatenation, so stBaseURL must already end with the path
        // separator.
        string url = stBaseURL + "CloseEventRankingUserData.do";
        WWWForm form = new WWWForm();

        form.AddField("user_id", user_id.ToString());

        var retobj = new ServerWebRequest( url, form, rspDelegate, rspErrDelegate,
                                            errmsgHandler, errmsgHandlerFatal, "CloseEventRankingUserData",funcs );
        // sessionExist is false for this call, while the other requests built the same way set it
        // to true.
        retobj.sessionExist = false;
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
        return new CloseEventRankingUserDataResponse();
    }
}

// レスポンス

[System.Serializable]
public class CloseEventRankingUserDataResponse : ServerWebResponse
{
    public SSvRankUserData user_data;

    // 明示的に parseResponse に書いているので、初期化は手動です。
    public CloseEventRankingUserDataResponse()
    {
        user_data = new SSvRankUserData();
        __type = "CloseEventRankingUserData";
    }
    // JSON レスポンスのパース関数
    public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        System.Collections.IEnumerator coroutine = ServerResponseParseHelper.ParseClass_CloseEventRankingUserDataResponse(dictionary, this);
        while( true )
        {
            // 例外を握りつぶさないこと！！！
            try
            {
                // C# forbids yield return inside a try with a catch clause, so only MoveNext is
                // guarded and the yield comes after the block.
                if( !coroutine.MoveNext() ) { break; }
            }
            catch (System.Exception examException)
            {
                System.Exception ex = examException;
                // A parse failure is kept on the response through SetException and the loop ends,
                // so the exception does not propagate out of this coroutine.
                SetException(ex);
                break;
            }
			// Yields the helper enumerator itself, not its Current value, once per successful
			// step.
			yield return coroutine;
        }
    }
}
