/*
 * Describes one call to the GuildReceivedInviteList endpoint. Create builds the object, and its
 * constructor registers the request and response factories in base-class delegates. The request
 * factory then assembles a session-bound, non-POST request with no parameters against the current
 * base URL.
 */
using UnityEngine;

public class GuildReceivedInviteListRequest : ServerWebRequestFunctions
{
    //////////////////////////////////////////////////////////////
    // Factory
    //////////////////////////////////////////////////////////////
    GuildReceivedInviteListRequest()
    {
        this.ReqFactoryDelegate = this.RequestFactory;
        this.RespFactoryDelegate = ResponseFactory;
    }
    
    public static GuildReceivedInviteListRequest Create()
    {
        return new GuildReceivedInviteListRequest();
    }


    //////////////////////////////////////////////////////////////
    // Request
    //////////////////////////////////////////////////////////////
    /// <summary>
    /// 要求パラメータ生成(共通)
    /// </summary>
    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
    {
        // Plain concatenation, so the base must carry its own trailing separator; without it the
        // endpoint name is glued onto the last path segment.
        string url = stBaseURL+"GuildReceivedInviteList.do";
        // Left empty because this endpoint takes no parameters, but ServerWebRequest still
        // receives a form.
        WWWForm form = new WWWForm();



        ServerWebRequest request = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildReceivedInviteList", funcs);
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
        // Reads NetworkContext.baseURL at call time, so a base URL changed after Create is still
        // used.
        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }



    //////////////////////////////////////////////////////////////
    // Response
    //////////////////////////////////////////////////////////////
    public static ServerWebResponse ResponseFactory()
    {
        return new GuildReceivedInviteListResponse();
    }
};
