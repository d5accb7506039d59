/*
 * Builds the GuildYellAll call and the object its reply is read into. Create returns a request
 * whose constructor stores RequestFactory and ResponseFactory in inherited delegate fields.
 * RequestFactory appends the endpoint path to NetworkContext.baseURL and builds a session-bound,
 * SIM-server, non-POST request with an empty form. The reply object starts from defaults and is
 * filled by ServerResponseParseHelper one step at a time, so a parse exception is stored rather
 * than thrown.
 */
#define ENABLE_SSL

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GuildYellAllRequest : ServerWebRequestFunctions
{

    private GuildYellAllRequest() // 引数があるコンストラクタを作るには、ファクトリメソッドが必要になってくる
    {
        // RequestFactory is an instance method, so this delegate is bound to this object.
        // ResponseFactory is static and is bound to no instance.
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
    }

    // ファクトリメソッド
    public static GuildYellAllRequest Create()
    {
        return new GuildYellAllRequest();
    }

    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
    {
        string url = stBaseURL + "GuildYellAll.do";
        WWWForm form = new WWWForm();


        ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildYellAll", funcs);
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
        return new GuildYellAllResponse();
    }
}


//_________________________________________________________
// Response

[System.Serializable]
public class GuildYellAllResponse : ServerWebResponse
{
	public int get_num; // 獲得個数
	public SSvItemData guild_coin; // ギルドコイン

    public GuildYellAllResponse() 
    {
		// These defaults stay for any field the parser does not set, so guild_coin is not null
		// right after construction.
		get_num = 0;
		guild_coin = new SSvItemData();
        __type = "GuildYellAll";
    }

    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        IEnumerator en = ServerResponseParseHelper.ParseClass_GuildYellAllResponse(dictionary, this);
        while (true)
        {
            // Only MoveNext sits in the try because C# forbids yield return inside a try that has
            // a catch. A thrown exception goes to SetException and ends the loop.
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
            // Each step yields the helper's enumerator itself, not its Current value.
            yield return en;
        }
    }
}
