/*
 * Builds the Home call, which takes no parameters, and the reply that carries badge, player,
 * guild, server clock, speed and shop menu data. Create makes the request, and its constructor
 * wires the request and response factories into the base delegates. RequestFactory_Common joins
 * the given base URL with "Home.do" and marks the request as session-bound, SIM, non-POST.
 * HomeResponse fills its fields from a dictionary through ServerResponseParseHelper and catches
 * any exception from a parse step.
 */
#define ENABLE_SSL

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HomeRequest : ServerWebRequestFunctions
{

    private HomeRequest() // 引数があるコンストラクタを作るには、ファクトリメソッドが必要になってくる
    {
        ReqFactoryDelegate = RequestFactory;
        RespFactoryDelegate = ResponseFactory;
    }

    // ファクトリメソッド
    public static HomeRequest Create()
    {
        return new HomeRequest();
    }

    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
    {
        string url = stBaseURL + "Home.do";
        WWWForm form = new WWWForm();


        ServerWebRequest req = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "Home", funcs);
        req.sessionExist = true;
        req.ServerType = SERVER_TYPE.SIM;
        req.isHttpMethodPOST = false;

        return req;
    }

    public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
    {
        // The plain base URL is used here unchanged; this call does not switch the scheme.
        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory()
    {
        return new HomeResponse();
    }
}


//_________________________________________________________
// Response

[System.Serializable]
public class HomeResponse : ServerWebResponse
{
	public SSvHomeBadge home_badge_data; // ホームバッジデータ
	public SSvPlayerState state; // ユーザーデータ
	public SSvGuildUserData guild; // ギルドのデータ
	public long server_time; // サーバー日時
	public int server_speed; // 速さ倍率
	public SSvShopType[] shop_menu; // ショップメニュー

    public HomeResponse() 
    {
		// The three record fields start as fresh objects, so they are non-null even when the reply
		// does not set them.
		home_badge_data = new SSvHomeBadge();
		state = new SSvPlayerState();
		guild = new SSvGuildUserData();
		server_time = 0;
		server_speed = 0;
		// shop_menu alone starts null, so code reading it must check for null when the parser has
		// not filled it.
		shop_menu = null;
        __type = "Home";
    }

    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        IEnumerator en = ServerResponseParseHelper.ParseClass_HomeResponse(dictionary, this);
        while (true)
        {
            // yield return cannot appear in a try that has a catch, so only MoveNext is guarded.
            // An exception is handed to SetException and parsing ends, and the partly filled
            // fields keep their values.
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
