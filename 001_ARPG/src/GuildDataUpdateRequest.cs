/*
 * Builds the guild settings update call. Create takes a long guild_id, a name, a comment and four
 * integer settings, and the constructor stores them after wiring RequestFactory and
 * ResponseFactory into the base delegates. RequestFactory sends all seven values as form fields to
 * GuildDataUpdate.do under NetworkContext.baseURL. ResponseFactory supplies an empty
 * GuildDataUpdateResponse, which is shaped like the GuildData reply.
 */
using UnityEngine;

public class GuildDataUpdateRequest : ServerWebRequestFunctions {
    public long guild_id;
    public string name;
    public string comment;
    public int permit_flg;
    public int guild_style;
    public int active_time;
    public int exp_recruit;

    /// <summary>
    /// Private, so Create is the only way in; the argument order here must match Create, since it
    /// passes all seven values positionally.
    /// </summary>
    private GuildDataUpdateRequest(long guild_id, string name, string comment, int permit_flg, int guild_style, int active_time, int exp_recruit) {
        this.ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(this.RequestFactory);
        this.RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
        this.guild_id = guild_id;
        this.name = name;
        this.comment = comment;
        this.permit_flg = permit_flg;
        this.guild_style = guild_style;
        this.active_time = active_time;
        this.exp_recruit = exp_recruit;
    }

    public static GuildDataUpdateRequest Create(long guild_id, string name, string comment, int permit_flg, int guild_style, int active_time, int exp_recruit) {
        return new GuildDataUpdateRequest(guild_id, name, comment, permit_flg, guild_style, active_time, exp_recruit);
    }

    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
        string stURL = stBaseURL + "GuildDataUpdate.do";
        WWWForm wwwForm = new WWWForm();
        // Each form field is named exactly like its member; the server-side names are whatever
        // these string keys say.
        wwwForm.AddField("guild_id", this.guild_id.ToString());
        // name and comment are added as given, while the numeric fields are converted below.
        wwwForm.AddField("name", this.name);
        wwwForm.AddField("comment", this.comment);
        // The four integers are sent as decimal text, for example permit_flg 1, guild_style 0,
        // active_time 2 and exp_recruit 3 become "1", "0", "2" and "3".
        wwwForm.AddField("permit_flg", this.permit_flg.ToString());
        wwwForm.AddField("guild_style", this.guild_style.ToString());
        wwwForm.AddField("active_time", this.active_time.ToString());
        wwwForm.AddField("exp_recruit", this.exp_recruit.ToString());
        ServerWebRequest serverWebRequest = new ServerWebRequest(stURL, wwwForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GuildDataUpdate", funcs);
        // Session required, SIM server type, and isHttpMethodPOST cleared.
        serverWebRequest.sessionExist = true;
        serverWebRequest.ServerType = SERVER_TYPE.SIM;
        serverWebRequest.isHttpMethodPOST = false;
        return serverWebRequest;
    }

    public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
        // Passes the current NetworkContext.baseURL into the shared builder.
        return this.RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory() {
        return new GuildDataUpdateResponse();
    }
}
