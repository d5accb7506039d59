/*
 * Builds the player ghost request for a world, area and id triple, matching HelperListRequest's
 * inputs. The constructor wires RequestFactory and ResponseFactory into the base delegates.
 * RequestFactory sends the triple to PlayerGhost.do under NetworkContext.baseURL, and
 * ResponseFactory returns an empty PlayerGhostResponse.
 */
using UnityEngine;

public class PlayerGhostRequest : ServerWebRequestFunctions {
    public int world;
    public int area;
    public int id;

    /// <summary>
    /// Private; Create is the only entry, and it wires both delegates before storing the triple.
    /// </summary>
    private PlayerGhostRequest(int world, int area, int id) {
        this.ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(this.RequestFactory);
        this.RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
        this.world = world;
        this.area = area;
        this.id = id;
    }

    public static PlayerGhostRequest Create(int world, int area, int id) {
        return new PlayerGhostRequest(world, area, id);
    }

    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
        string stURL = stBaseURL + "PlayerGhost.do";
        WWWForm wwwForm = new WWWForm();
        // Each value is sent as decimal text, for example world 2, area 5, id 1 give "2", "5" and
        // "1".
        wwwForm.AddField("world", this.world.ToString());
        wwwForm.AddField("area", this.area.ToString());
        wwwForm.AddField("id", this.id.ToString());
        ServerWebRequest serverWebRequest = new ServerWebRequest(stURL, wwwForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "PlayerGhost", funcs);
        // Session required and SIM server type; isHttpMethodPOST is not assigned here, so the
        // request keeps whatever value ServerWebRequest gives it.
        serverWebRequest.sessionExist = true;
        serverWebRequest.ServerType = SERVER_TYPE.SIM;
        return serverWebRequest;
    }

    public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
        // Binds the builder to the current NetworkContext.baseURL.
        return this.RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory() {
        return new PlayerGhostResponse();
    }
}
