/*
 * Sends a parameterless keep-alive to the matching server and reads back the refresh interval.
 * Create returns a MatchingKeepAliveRequest wired to its own factories. RequestFactory targets the
 * base URL plus "MatchingKeepAlive.do" with an empty form. The reply is parsed into a
 * MatchingKeepAliveResponse by stepping through a parse helper that stores exceptions instead of
 * throwing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Unlike the other reply types, this class lacks the [System.Serializable] attribute.
/// </summary>
public class MatchingKeepAliveResponse : ServerWebResponse {

    public int interval;		//更新間隔TTL 

    public MatchingKeepAliveResponse() : base() {

        // interval stays 0 until parsed, so a zero means either no value arrived or the server
        // sent zero.
        this.interval = 0;
        this.__type = "MatchingKeepAlive";
    }

    public override IEnumerator ParseResponse(Dictionary<string,object> dictionary) {

    	IEnumerator en = ServerResponseParseHelper.ParseClass_MatchingKeepAliveResponse(dictionary, this);
        
        while(true){
	        try{
		        // The try covers MoveNext alone, because C# forbids yield inside a try with a
		        // catch. Failures are stored via SetException and stop iteration.
		        if( !en.MoveNext() ){ break; }
	        }catch(System.Exception excp){
		        this.SetException(excp);
        		break;
        	}
        	yield return en;
        }
    }
}

public class MatchingKeepAliveRequest : ServerWebRequestFunctions {

    /// <summary>
    /// Private; instances come only from Create, already wired to both factories.
    /// </summary>
    private MatchingKeepAliveRequest() {

    	this.ReqFactoryDelegate = RequestFactory;
    	this.RespFactoryDelegate = ResponseFactory;
    }
    
    public static MatchingKeepAliveRequest Create() {

    	return new MatchingKeepAliveRequest();
    }

    public ServerWebRequest RequestFactory_Common(
    	ServerWebRequestFunctions.ServerResponseDelegate rspDelegate,
		ServerWebRequestFunctions.ServerResponseDelegate rspErrDelegate,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
    	ServerWebRequestFunctions funcs,
    	string stBaseURL
    ) {

        // The base URL is concatenated as-is and needs its trailing separator.
        string urlCmd = stBaseURL + "MatchingKeepAlive.do";
        WWWForm wwwf = new WWWForm();

        ServerWebRequest webRequest = new ServerWebRequest
        (
            urlCmd,
            wwwf,
            rspDelegate,
            rspErrDelegate,
            errmsgHandler,
            errmsgHandlerFatal,
            "MatchingKeepAlive",
            funcs
        );

        // Unlike the sibling requests, isHttpMethodPOST is not assigned here, so it keeps the
        // value ServerWebRequest gives it.
        webRequest.sessionExist = true;
        webRequest.ServerType = SERVER_TYPE.SIM;

        return webRequest;
    }

    public ServerWebRequest RequestFactory(
    	ServerWebRequestFunctions.ServerResponseDelegate rspDelegate,
		ServerWebRequestFunctions.ServerResponseDelegate rspErrDelegate,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
    	ServerWebRequestFunctions funcs
    ) {

        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory () {

        return new MatchingKeepAliveResponse();
    }
}
