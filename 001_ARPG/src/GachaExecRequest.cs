/*
 * Builds a gacha execution call from a gacha_id and a value c. The constructor registers
 * RequestFactory and ResponseFactory as the base delegates. RequestFactory sends both integers as
 * form fields to GachaExec.do under NetworkContext.baseURL, and ResponseFactory gives an empty
 * GachaExecResponse for the reply.
 */
using UnityEngine;

public class GachaExecRequest : ServerWebRequestFunctions {
    public int gacha_id;
    public int c;

    /// <summary>
    /// Private; Create is the entry point, and the delegates are wired before the two integers are
    /// stored.
    /// </summary>
    private GachaExecRequest(int gacha_id, int c) {
        this.ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(this.RequestFactory);
        this.RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
        this.gacha_id = gacha_id;
        this.c = c;
    }

    public static GachaExecRequest Create(int gacha_id, int c) {
        return new GachaExecRequest(gacha_id, c);
    }

    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
        string stURL = stBaseURL + "GachaExec.do";
        WWWForm wwwForm = new WWWForm();
        // Both integers are sent as decimal text, for example gacha_id 15 and c 1 give "15" and
        // "1".
        wwwForm.AddField("gacha_id", this.gacha_id.ToString());
        wwwForm.AddField("c", this.c.ToString());
        ServerWebRequest serverWebRequest = new ServerWebRequest(stURL, wwwForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GachaExec", funcs);
        // Requires an existing session, targets the SIM server type and leaves isHttpMethodPOST
        // false.
        serverWebRequest.sessionExist = true;
        serverWebRequest.ServerType = SERVER_TYPE.SIM;
        serverWebRequest.isHttpMethodPOST = false;
        return serverWebRequest;
    }

    public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
        // Reads NetworkContext.baseURL at build time and passes it to the shared builder.
        return this.RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory() {
        return new GachaExecResponse();
    }
}
