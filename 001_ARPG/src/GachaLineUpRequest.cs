/*
 * Builds the lineup request for one gacha. Create stores gacha_id, and the constructor registers
 * RequestFactory and ResponseFactory with the base. RequestFactory sends the id to GachaLineUp.do
 * under NetworkContext.baseURL, and ResponseFactory yields an empty GachaLineUpResponse for
 * parsing the reply.
 */
using UnityEngine;

public class GachaLineUpRequest : ServerWebRequestFunctions {
    public int gacha_id;

    /// <summary>
    /// Private, so instances come only from Create; the delegates are set before gacha_id.
    /// </summary>
    private GachaLineUpRequest(int gacha_id) {
        this.ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(this.RequestFactory);
        this.RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
        this.gacha_id = gacha_id;
    }

    public static GachaLineUpRequest Create(int gacha_id) {
        return new GachaLineUpRequest(gacha_id);
    }

    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
        string stURL = stBaseURL + "GachaLineUp.do";
        WWWForm wwwForm = new WWWForm();
        // gacha_id is the only form field, sent as decimal text, for example 7 becomes "7".
        wwwForm.AddField("gacha_id", this.gacha_id.ToString());
        ServerWebRequest serverWebRequest = new ServerWebRequest(stURL, wwwForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GachaLineUp", funcs);
        // Session required, SIM server type, and isHttpMethodPOST cleared.
        serverWebRequest.sessionExist = true;
        serverWebRequest.ServerType = SERVER_TYPE.SIM;
        serverWebRequest.isHttpMethodPOST = false;
        return serverWebRequest;
    }

    public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
        // Takes the base address from NetworkContext.baseURL at the moment of building.
        return this.RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory() {
        return new GachaLineUpResponse();
    }
}
