/*
 * Builds the request for the GuildRequestJoinApplyList endpoint and pairs it with a
 * GuildRequestJoinApplyListResponse. The constructor stores both factories in base-class
 * delegates. RequestFactory forwards to RequestFactory_Common with the current base URL to produce
 * a parameterless, session-bound, non-POST request.
 */
using UnityEngine;

public class GuildRequestJoinApplyListRequest : ServerWebRequestFunctions
{
    //////////////////////////////////////////////////////////////
    // Factory
    //////////////////////////////////////////////////////////////
    GuildRequestJoinApplyListRequest()
    {
        // An instance method group, so the delegate keeps this object as its target;
        // ResponseFactory is static and carries no target.
        this.ReqFactoryDelegate = this.RequestFactory;
        this.RespFactoryDelegate = ResponseFactory;
    }
    
    public static GuildRequestJoinApplyListRequest Create()
    {
        return new GuildRequestJoinApplyListRequest();
    }


    //////////////////////////////////////////////////////////////
    // Request
    //////////////////////////////////////////////////////////////
    /// <summary>
    /// 要求パラメータ生成(共通)
    /// </summary>
    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
    {
        // The endpoint path is appended verbatim to stBaseURL, which must therefore end with its
        // own separator.
        string url = stBaseURL+"GuildRequestJoinApplyList.do";
        WWWForm form = new WWWForm();



        // The same name string is passed as the request label and matches the response's __type
        // value.
        ServerWebRequest request = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildRequestJoinApplyList", funcs);
        // Marks the call as needing an existing session and routes it to the SIM server type
        // without POST.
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
        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }



    //////////////////////////////////////////////////////////////
    // Response
    //////////////////////////////////////////////////////////////
    public static ServerWebResponse ResponseFactory()
    {
        return new GuildRequestJoinApplyListResponse();
    }
};
