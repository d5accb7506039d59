/*
 * Builds the helper list request for one location identified by world, area and id, the same three
 * values PlayerGhostRequest takes. The constructor wires RequestFactory and ResponseFactory into
 * the base delegates. RequestFactory sends the triple as form fields to HelperList.do under
 * NetworkContext.baseURL, and ResponseFactory provides an empty HelperListResponse.
 */
using UnityEngine;

public class HelperListRequest : ServerWebRequestFunctions {
    public int world;
    public int area;
    public int id;

    /// <summary>
    /// Private, so Create is the only way in; the delegates are set before the three integers are
    /// stored.
    /// </summary>
    private HelperListRequest(int world, int area, int id) {
        this.ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(this.RequestFactory);
        this.RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
        this.world = world;
        this.area = area;
        this.id = id;
    }

    public static HelperListRequest Create(int world, int area, int id) {
        return new HelperListRequest(world, area, id);
    }

    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
        string stURL = stBaseURL + "HelperList.do";
        WWWForm wwwForm = new WWWForm();
        // All three integers are sent as decimal text, for example world 1, area 3, id 12 give
        // "1", "3" and "12".
        wwwForm.AddField("world", this.world.ToString());
        wwwForm.AddField("area", this.area.ToString());
        wwwForm.AddField("id", this.id.ToString());
        ServerWebRequest serverWebRequest = new ServerWebRequest(stURL, wwwForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "HelperList", funcs);
        // Session required, SIM server type, and isHttpMethodPOST explicitly cleared.
        serverWebRequest.sessionExist = true;
        serverWebRequest.ServerType = SERVER_TYPE.SIM;
        serverWebRequest.isHttpMethodPOST = false;
        return serverWebRequest;
    }

    public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
        // Uses NetworkContext.baseURL as it stands when the request is built.
        return this.RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory() {
        return new HelperListResponse();
    }
}
