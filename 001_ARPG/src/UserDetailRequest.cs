/*
 * Builds the user detail request. Create stores a user_id and an is_npc value, and the constructor
 * registers RequestFactory and ResponseFactory with the base. RequestFactory sends both integers
 * as form fields to UserDetail.do under NetworkContext.baseURL. ResponseFactory returns an empty
 * UserDetailResponse for the reply.
 */
using UnityEngine;

public class UserDetailRequest : ServerWebRequestFunctions {
    public int user_id;
    public int is_npc;

    /// <summary>
    /// Private, so instances come only from Create; the delegates are wired before the two values
    /// are stored.
    /// </summary>
    private UserDetailRequest(int user_id, int is_npc) {
        this.ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(this.RequestFactory);
        this.RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
        this.user_id = user_id;
        this.is_npc = is_npc;
    }

    public static UserDetailRequest Create(int user_id, int is_npc) {
        return new UserDetailRequest(user_id, is_npc);
    }

    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
        string stURL = stBaseURL + "UserDetail.do";
        WWWForm wwwForm = new WWWForm();
        // is_npc is an int, not a bool, so it is sent as its decimal text, for example 0 becomes
        // "0" and 1 becomes "1".
        wwwForm.AddField("user_id", this.user_id.ToString());
        wwwForm.AddField("is_npc", this.is_npc.ToString());
        ServerWebRequest serverWebRequest = new ServerWebRequest(stURL, wwwForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "UserDetail", funcs);
        // Session required, SIM server type, and isHttpMethodPOST cleared.
        serverWebRequest.sessionExist = true;
        serverWebRequest.ServerType = SERVER_TYPE.SIM;
        serverWebRequest.isHttpMethodPOST = false;
        return serverWebRequest;
    }

    public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
        // Resolves NetworkContext.baseURL at build time.
        return this.RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory() {
        return new UserDetailResponse();
    }
}
