/*
 * Builds the parameterless request for the helper buddies list. The constructor wires
 * RequestFactory and ResponseFactory into the base delegates. RequestFactory sends an empty form
 * to HelperBuddiesList.do under NetworkContext.baseURL, and ResponseFactory returns an empty
 * HelperBuddiesListResponse.
 */
using UnityEngine;

public class HelperBuddiesListRequest : ServerWebRequestFunctions {
    /// <summary>
    /// Private; Create is the entry point and only wires the two delegates.
    /// </summary>
    private HelperBuddiesListRequest() {
        this.ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(this.RequestFactory);
        this.RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
    }

    public static HelperBuddiesListRequest Create() {
        return new HelperBuddiesListRequest();
    }

    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
        string stURL = stBaseURL + "HelperBuddiesList.do";
        // No fields are added because this request has no inputs.
        WWWForm wwwForm = new WWWForm();
        ServerWebRequest serverWebRequest = new ServerWebRequest(stURL, wwwForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "HelperBuddiesList", funcs);
        // Session required, SIM server type, isHttpMethodPOST false.
        serverWebRequest.sessionExist = true;
        serverWebRequest.ServerType = SERVER_TYPE.SIM;
        serverWebRequest.isHttpMethodPOST = false;
        return serverWebRequest;
    }

    public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
        // Reads NetworkContext.baseURL at build time.
        return this.RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory() {
        return new HelperBuddiesListResponse();
    }
}
