/*
 * Sends SetMainDeck with a single main_deck_id and parses the server's reply into
 * SetMainDeckResponse.is_success. Create goes through the private constructor, which stores the id
 * and registers the request and response factory delegates on the base class. When RequestFactory
 * runs, it forwards NetworkContext.baseURL to RequestFactory_Common, which builds the form and the
 * ServerWebRequest. ParseResponse steps the parse helper and stores any exception instead of
 * throwing it.
 */
using System.Collections.Generic;
using UnityEngine;

// リクエスト


public class SetMainDeckRequest : ServerWebRequestFunctions
{
    /// <summary>
    /// This field is read when the form is built, not at Create, so its value at that moment is
    /// what gets sent.
    /// </summary>
    public int main_deck_id;

    //************************************************
	//
	// コンストラクタ系
	//
    //************************************************
	private SetMainDeckRequest( int main_deck_id )
	{
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
        this.main_deck_id = main_deck_id;
	}
	public static SetMainDeckRequest Create(int main_deck_id)
	{
		return new SetMainDeckRequest(main_deck_id);
	}
    public ServerWebRequest RequestFactory_Common( ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL )
    {
        string url = stBaseURL + "SetMainDeck.do";
        WWWForm form = new WWWForm();

        form.AddField("main_deck_id", main_deck_id.ToString());

        var retobj = new ServerWebRequest( url, form, rspDelegate, rspErrDelegate,
                                            errmsgHandler, errmsgHandlerFatal, "SetMainDeck",funcs );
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
        return new SetMainDeckResponse();
    }
}

// レスポンス

[System.Serializable]
public class SetMainDeckResponse : ServerWebResponse
{
    public int is_success;

    // 明示的に parseResponse に書いているので、初期化は手動です。
    public SetMainDeckResponse()
    {
        // is_success defaults to 0 and keeps that value if the parse helper never assigns it, for
        // example when parsing throws first.
        is_success = 0;
        __type = "SetMainDeck";
    }
    // JSON レスポンスのパース関数
    public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        System.Collections.IEnumerator coroutine = ServerResponseParseHelper.ParseClass_SetMainDeckResponse(dictionary, this);
        while( true )
        {
            // 例外を握りつぶさないこと！！！
            try
            {
                // The try covers MoveNext alone, since C# disallows yield return in a try with a
                // catch.
                if( !coroutine.MoveNext() ) { break; }
            }
            catch (System.Exception examException)
            {
                System.Exception ex = examException;
                // The caught exception is recorded with SetException and the loop exits.
                SetException(ex);
                break;
            }
			yield return coroutine;
        }
    }
}
