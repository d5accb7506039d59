/*
 * Builds the HomeBadge call and its reply holder. The private constructor wires both factory
 * methods into the inherited delegates, and Create is the only way to get an instance.
 * RequestFactory passes NetworkContext.baseURL on to RequestFactory_Common, which adds
 * "HomeBadge.do" and sends no form fields. HomeBadgeResponse begins with an empty badge record and
 * is filled by a parse helper that it steps through one move at a time.
 */
#define ENABLE_SSL

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HomeBadgeRequest : ServerWebRequestFunctions
{

    private HomeBadgeRequest() // 引数があるコンストラクタを作るには、ファクトリメソッドが必要になってくる
    {
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
    }

    // ファクトリメソッド
    public static HomeBadgeRequest Create()
    {
        return new HomeBadgeRequest();
    }

    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
    {
        string url = stBaseURL + "HomeBadge.do";
        WWWForm form = new WWWForm();


        // The name text given here matches the __type set by HomeBadgeResponse.
        ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "HomeBadge", funcs);
        req.sessionExist = true;
        req.ServerType = SERVER_TYPE.SIM;
        req.isHttpMethodPOST = false;

        return req;
    }

    public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
    {
        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory()
    {
        return new HomeBadgeResponse();
    }
}


//_________________________________________________________
// Response

[System.Serializable]
public class HomeBadgeResponse : ServerWebResponse
{
	public SSvHomeBadge home_badge_data; // ホームバッジデータ

    public HomeBadgeResponse() 
    {
		// The badge record is created up front, so home_badge_data is never null even if the
		// parser leaves it unset.
		home_badge_data = new SSvHomeBadge();
        __type = "HomeBadge";
    }

    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        IEnumerator en = ServerResponseParseHelper.ParseClass_HomeBadgeResponse(dictionary, this);
        while (true)
        {
            // The catch must wrap only MoveNext, because yield return is not allowed inside a try
            // with a catch. A failing parse step is stored through SetException, and iteration
            // stops.
            try
            {
                if (!en.MoveNext())
                {
                    break;
                }
            }
            catch (Exception ex)
            {
                SetException(ex);
                break;
            }
            yield return en;
        }
    }
}
