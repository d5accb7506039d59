/*
 * Builds the gacha banner request, which takes no inputs: the constructor wires RequestFactory and
 * ResponseFactory into the base delegates. RequestFactory sends an empty form to GachaBanner.do
 * under NetworkContext.baseURL, and ResponseFactory hands back an empty GachaBannerResponse to
 * parse into.
 */
using UnityEngine;

public class GachaBannerRequest : ServerWebRequestFunctions {
    /// <summary>
    /// Private, so Create is the only way to get an instance; it only wires the two factory
    /// delegates.
    /// </summary>
    private GachaBannerRequest() {
        this.ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(this.RequestFactory);
        this.RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
    }

    public static GachaBannerRequest Create() {
        return new GachaBannerRequest();
    }

    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
        string stURL = stBaseURL + "GachaBanner.do";
        // The form stays empty because this call carries no parameters.
        WWWForm wwwForm = new WWWForm();
        ServerWebRequest serverWebRequest = new ServerWebRequest(stURL, wwwForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "GachaBanner", funcs);
        // Needs an existing session, targets the SIM server type and clears isHttpMethodPOST.
        serverWebRequest.sessionExist = true;
        serverWebRequest.ServerType = SERVER_TYPE.SIM;
        serverWebRequest.isHttpMethodPOST = false;
        return serverWebRequest;
    }

    public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
        // Uses whatever NetworkContext.baseURL holds when the request is built.
        return this.RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory() {
        return new GachaBannerResponse();
    }
}
