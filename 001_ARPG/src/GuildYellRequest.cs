/*
 * Builds the GuildYell call. Create stores a single tgt value, and the constructor registers the
 * request and response factories with the base class. RequestFactory_Common places tgt in the form
 * of a session-bound, non-POST request whose reply becomes a GuildYellResponse.
 */
using UnityEngine;

public class GuildYellRequest : ServerWebRequestFunctions
{
    //////////////////////////////////////////////////////////////
    // 引数
    //////////////////////////////////////////////////////////////
    public      int     tgt;
    /// <summary>
    /// Private, so Create is the only public path, and it passes tgt unchanged.
    /// </summary>
    GuildYellRequest(int tgt)
    {
        this.ReqFactoryDelegate = this.RequestFactory;
        this.RespFactoryDelegate = ResponseFactory;
        this.tgt = tgt;
    }
    
    public static GuildYellRequest Create(int tgt)
    {
        return new GuildYellRequest(tgt);
    }


    //////////////////////////////////////////////////////////////
    // Request
    //////////////////////////////////////////////////////////////
    /// <summary>
    /// 要求パラメータ生成(共通)
    /// </summary>
    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
    {
        string url = stBaseURL+"GuildYell.do";
        WWWForm form = new WWWForm();

        // tgt is taken from the field at build time and sent as decimal text, so 3 becomes "3".
        form.AddField( "tgt", tgt.ToString() );

        // The request label matches GuildYellResponse's __type value.
        ServerWebRequest request = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildYell", funcs);
        request.sessionExist = true;
        request.ServerType = SERVER_TYPE.SIM;
        request.isHttpMethodPOST = false;
        return request;
    }

    /// <summary>
    /// 要求パラメータ生成
    /// </summary>
    public ServerWebRequest RequestFactory(
        ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs)
    {
        // Delegates to RequestFactory_Common with the base URL current at call time; a different
        // base can be used by calling RequestFactory_Common directly.
        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }



    //////////////////////////////////////////////////////////////
    // Response
    //////////////////////////////////////////////////////////////
    public static ServerWebResponse ResponseFactory()
    {
        return new GuildYellResponse();
    }
};
