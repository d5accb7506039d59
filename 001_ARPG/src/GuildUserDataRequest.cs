/*
 * Requests guild-related data for one user. Create records a user_id, and the constructor binds
 * this object's request factory and the static response factory to base-class delegates.
 * RequestFactory_Common sends the id as a single form field on a session-bound, non-POST request
 * answered by GuildUserDataResponse.
 */
using UnityEngine;

public class GuildUserDataRequest : ServerWebRequestFunctions
{
    //////////////////////////////////////////////////////////////
    // 引数
    //////////////////////////////////////////////////////////////
    public      int     user_id;
    /// <summary>
    /// Not public, so Create is the entry point; it stores the id unchanged.
    /// </summary>
    GuildUserDataRequest(int user_id)
    {
        this.ReqFactoryDelegate = this.RequestFactory;
        this.RespFactoryDelegate = ResponseFactory;
        this.user_id = user_id;
    }
    
    public static GuildUserDataRequest Create(int user_id)
    {
        return new GuildUserDataRequest(user_id);
    }


    //////////////////////////////////////////////////////////////
    // Request
    //////////////////////////////////////////////////////////////
    /// <summary>
    /// 要求パラメータ生成(共通)
    /// </summary>
    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
    {
        string url = stBaseURL+"GuildUserData.do";
        WWWForm form = new WWWForm();

        // user_id is read here, not at Create, so a later change to the public field is what gets
        // sent; an id of 7 becomes "7".
        form.AddField( "user_id", user_id.ToString() );

        // Passes the caller's success and error delegates and both error-message handlers straight
        // through to ServerWebRequest.
        ServerWebRequest request = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildUserData", funcs);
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
        // Supplies NetworkContext.baseURL so callers only pass delegates and handlers.
        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }



    //////////////////////////////////////////////////////////////
    // Response
    //////////////////////////////////////////////////////////////
    public static ServerWebResponse ResponseFactory()
    {
        return new GuildUserDataResponse();
    }
};
