/*
 * Sends a guild profile update. Create stores a name, a comment and four integer settings in
 * public fields, and the constructor hooks the request and response factories into the base class.
 * RequestFactory_Common turns the fields into six form entries on a session-bound, non-POST
 * request. The reply parses into GuildUpdateResponse.
 */
using UnityEngine;

public class GuildUpdateRequest : ServerWebRequestFunctions
{
    //////////////////////////////////////////////////////////////
    // 引数
    //////////////////////////////////////////////////////////////
    public      string  guild_name;
    public      string  guild_comment;
    public      int     permit_flg;
    public      int     guild_style;
    public      int     active_time;
    public      int     exp_recruit;
    /// <summary>
    /// Private, so construction goes through Create, which forwards all six arguments in the same
    /// order.
    /// </summary>
    GuildUpdateRequest(string guild_name, string guild_comment, int permit_flg, int guild_style, int active_time, int exp_recruit)
    {
        this.ReqFactoryDelegate = this.RequestFactory;
        this.RespFactoryDelegate = ResponseFactory;
        this.guild_name = guild_name;
        this.guild_comment = guild_comment;
        this.permit_flg = permit_flg;
        this.guild_style = guild_style;
        this.active_time = active_time;
        this.exp_recruit = exp_recruit;
    }
    
    public static GuildUpdateRequest Create(string guild_name, string guild_comment, int permit_flg, int guild_style, int active_time, int exp_recruit)
    {
        return new GuildUpdateRequest(guild_name, guild_comment, permit_flg, guild_style, active_time, exp_recruit);
    }


    //////////////////////////////////////////////////////////////
    // Request
    //////////////////////////////////////////////////////////////
    /// <summary>
    /// 要求パラメータ生成(共通)
    /// </summary>
    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL)
    {
        string url = stBaseURL+"GuildUpdate.do";
        // Filled from the public fields at the moment the request is built, so any changes made
        // after Create are what the server receives.
        WWWForm form = new WWWForm();

        // The two strings are added as given, with no trimming or length check in this method.
        form.AddField( "guild_name", guild_name );
        form.AddField( "guild_comment", guild_comment );
        // Integers are sent as their decimal ToString text, so a permit_flg of 1 becomes "1" and a
        // negative value keeps its sign.
        form.AddField( "permit_flg", permit_flg.ToString() );
        form.AddField( "guild_style", guild_style.ToString() );
        form.AddField( "active_time", active_time.ToString() );
        form.AddField( "exp_recruit", exp_recruit.ToString() );

        // The label passed here equals the response's __type, which keeps the request and the
        // reply under one name.
        ServerWebRequest request = new ServerWebRequest(url, form, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildUpdate", funcs);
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
        // Uses NetworkContext.baseURL as read now, so the target follows whatever base is current
        // when the request is made.
        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }



    //////////////////////////////////////////////////////////////
    // Response
    //////////////////////////////////////////////////////////////
    public static ServerWebResponse ResponseFactory()
    {
        return new GuildUpdateResponse();
    }
};
