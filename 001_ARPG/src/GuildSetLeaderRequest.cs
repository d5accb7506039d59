/*
 * Asks the server to change a guild's leader. Create captures a guild id and a guild user id, and
 * the constructor registers request and response factories with the base class.
 * RequestFactory_Common later writes both ids as decimal strings into the form of a session-bound,
 * non-POST request. The reply parses into GuildSetLeaderResponse.
 */
using UnityEngine;

public class GuildSetLeaderRequest : ServerWebRequestFunctions
{
    //////////////////////////////////////////////////////////////
    // 引数
    //////////////////////////////////////////////////////////////
    public      long    guild_id;
    public      long    guild_user_id;
    /// <summary>
    /// Private, so callers go through Create, which passes both ids unchanged.
    /// </summary>
    GuildSetLeaderRequest(long guild_id, long guild_user_id)
    {
        this.ReqFactoryDelegate = this.RequestFactory;
        this.RespFactoryDelegate = ResponseFactory;
        this.guild_id = guild_id;
        this.guild_user_id = guild_user_id;
    }
    
    public static GuildSetLeaderRequest Create(long guild_id, long guild_user_id)
    {
        return new GuildSetLeaderRequest(guild_id, guild_user_id);
    }


    //////////////////////////////////////////////////////////////
    // Request
    //////////////////////////////////////////////////////////////
    /// <summary>
    /// 要求パラメータ生成(共通)
    /// </summary>
    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
    {
        string url = stBaseURL+"GuildSetLeader.do";
        WWWForm form = new WWWForm();

        // The fields are read when the request is built, not at Create, so edits to the public
        // fields made in between are sent; a guild_id of 42 goes out as "42".
        form.AddField( "guild_id", guild_id.ToString() );
        form.AddField( "guild_user_id", guild_user_id.ToString() );

        ServerWebRequest request = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildSetLeader", funcs);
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
        // Forwards with NetworkContext.baseURL so the caller never supplies a base, while
        // RequestFactory_Common stays public for a different base.
        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }



    //////////////////////////////////////////////////////////////
    // Response
    //////////////////////////////////////////////////////////////
    public static ServerWebResponse ResponseFactory()
    {
        return new GuildSetLeaderResponse();
    }
};
