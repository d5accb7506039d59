/*
 * Builds the call that adds a member to a guild identified by a long guild_id. The constructor
 * wires RequestFactory and ResponseFactory into the base delegates. RequestFactory posts the id as
 * a form field to GuildAddMember.do under NetworkContext.baseURL, and ResponseFactory returns an
 * empty GuildAddMemberResponse.
 */
using UnityEngine;

public class GuildAddMemberRequest : ServerWebRequestFunctions {
    public long guild_id;

    /// <summary>
    /// Private; Create is the only entry, and it wires both delegates before storing guild_id.
    /// </summary>
    private GuildAddMemberRequest(long guild_id) {
        this.ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(this.RequestFactory);
        this.RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
        this.guild_id = guild_id;
    }

    public static GuildAddMemberRequest Create(long guild_id) {
        return new GuildAddMemberRequest(guild_id);
    }

    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
        string stURL = stBaseURL + "GuildAddMember.do";
        WWWForm wwwForm = new WWWForm();
        // guild_id is a long, so large ids are kept whole in the text, for example 4294967296 is
        // sent as "4294967296".
        wwwForm.AddField("guild_id", this.guild_id.ToString());
        ServerWebRequest serverWebRequest = new ServerWebRequest(stURL, wwwForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildAddMember", funcs);
        // Session expected, SIM server type, isHttpMethodPOST set false.
        serverWebRequest.sessionExist = true;
        serverWebRequest.ServerType = SERVER_TYPE.SIM;
        serverWebRequest.isHttpMethodPOST = false;
        return serverWebRequest;
    }

    public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
        // Resolves the base address from NetworkContext.baseURL when the request is built.
        return this.RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory() {
        return new GuildAddMemberResponse();
    }
}
