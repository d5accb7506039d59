/*
 * Issues the call that deletes the player's current matching status, with no parameters. Create
 * returns a MatchingDeleteCurrentStatusRequest whose constructor registers RequestFactory and
 * ResponseFactory as delegates. RequestFactory targets the base URL plus
 * "MatchingDeleteCurrentStatus.do" with an empty form. The reply type carries no fields of its
 * own, so its parse only fills base-class state or records an exception.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class MatchingDeleteCurrentStatusResponse : ServerWebResponse {

    /// <summary>
    /// No data fields exist, so the constructor sets only the type tag, which matches the command
    /// name.
    /// </summary>
    public MatchingDeleteCurrentStatusResponse() : base() {

        this.__type = "MatchingDeleteCurrentStatus";
    }

    public override IEnumerator ParseResponse(Dictionary<string,object> dictionary) {

    	IEnumerator en = ServerResponseParseHelper.ParseClass_MatchingDeleteCurrentStatusResponse(dictionary, this);
        
        while(true){
	        // MoveNext alone is in the try, because a yield return cannot sit in a try with a
	        // catch. Any helper exception is stored and ends parsing quietly.
	        try{
		        if( !en.MoveNext() ){ break; }
	        }catch(System.Exception excp){
		        this.SetException(excp);
        		break;
        	}
        	yield return en;
        }
    }
}

public class MatchingDeleteCurrentStatusRequest : ServerWebRequestFunctions {

    /// <summary>
    /// Private; Create is the only source of instances, already wired to both factories.
    /// </summary>
    private MatchingDeleteCurrentStatusRequest() {

    	this.ReqFactoryDelegate = RequestFactory;
    	this.RespFactoryDelegate = ResponseFactory;
    }
    
    public static MatchingDeleteCurrentStatusRequest Create() {

    	return new MatchingDeleteCurrentStatusRequest();
    }

    public ServerWebRequest RequestFactory_Common(
    	ServerWebRequestFunctions.ServerResponseDelegate rspDelegate,
		ServerWebRequestFunctions.ServerResponseDelegate rspErrDelegate,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
    	ServerWebRequestFunctions funcs,
    	string stBaseURL
    ) {

        // Plain concatenation, so the base URL must end with its own separator.
        string urlCmd = stBaseURL + "MatchingDeleteCurrentStatus.do";
        WWWForm wwwf = new WWWForm();

        ServerWebRequest webRequest = new ServerWebRequest
        (
            urlCmd,
            wwwf,
            rspDelegate,
            rspErrDelegate,
            errmsgHandler,
            errmsgHandlerFatal,
            "MatchingDeleteCurrentStatus",
            funcs
        );

        // Session required, SIM server, POST flag off; nothing is added to the form.
        webRequest.sessionExist = true;
        webRequest.ServerType = SERVER_TYPE.SIM;
        webRequest.isHttpMethodPOST = false;

        return webRequest;
    }

    public ServerWebRequest RequestFactory(
    	ServerWebRequestFunctions.ServerResponseDelegate rspDelegate,
		ServerWebRequestFunctions.ServerResponseDelegate rspErrDelegate,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
    	ServerWebRequestFunctions funcs
    ) {

        // Defaults to NetworkContext.baseURL; RequestFactory_Common takes an explicit base.
        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory () {

        // Returns a new reply object per call, so replies are not shared between requests.
        return new MatchingDeleteCurrentStatusResponse();
    }
}
