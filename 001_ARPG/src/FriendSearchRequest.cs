/*
 * Builds the friend-search call. Create stores a numeric type and a search word, and the private
 * constructor registers RequestFactory and ResponseFactory as the two delegates on the
 * ServerWebRequestFunctions base. When RequestFactory runs, it sends both values as form fields to
 * FriendSearch.do under NetworkContext.baseURL. ResponseFactory supplies an empty
 * FriendSearchResponse for the reply.
 */
using UnityEngine;

public class FriendSearchRequest : ServerWebRequestFunctions {
    public int type;
    public string word;

    /// <summary>
    /// Private, so Create is the only way to get an instance; both factory delegates are wired here
    /// before the search inputs are stored.
    /// </summary>
    private FriendSearchRequest(int type, string word) {
        this.ReqFactoryDelegate = new ServerWebRequestFunctions.ServerWebRequestFactoryDelegate(this.RequestFactory);
        this.RespFactoryDelegate = new ServerWebRequestFunctions.ServerResponseFactoryDelegate(ResponseFactory);
        this.type = type;
        this.word = word;
    }

    public static FriendSearchRequest Create(int type, string word) {
        return new FriendSearchRequest(type, word);
    }

    public ServerWebRequest RequestFactory_Common(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs, string stBaseURL) {
        // The endpoint is plain concatenation, so stBaseURL needs its own trailing separator.
        string stURL = stBaseURL + "FriendSearch.do";
        WWWForm wwwForm = new WWWForm();
        // type goes out as decimal text, for example 2 becomes "2"; word is added unchanged.
        wwwForm.AddField("type", this.type.ToString());
        wwwForm.AddField("word", this.word);
        ServerWebRequest serverWebRequest = new ServerWebRequest(stURL, wwwForm, rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, "FriendSearch", funcs);
        // Marked as needing an existing session, aimed at the SIM server type, with
        // isHttpMethodPOST cleared.
        serverWebRequest.sessionExist = true;
        serverWebRequest.ServerType = SERVER_TYPE.SIM;
        serverWebRequest.isHttpMethodPOST = false;
        return serverWebRequest;
    }

    public ServerWebRequest RequestFactory(ServerResponseDelegate rspDelegate, ServerResponseDelegate rspErrDelegate, ServerWebAccessManager.ErrorMessageHandler errmsgHandler, ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal, ServerWebRequestFunctions funcs) {
        // Binds the shared builder to the current NetworkContext.baseURL, read at the moment the
        // request is built.
        return this.RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory() {
        return new FriendSearchResponse();
    }
}
