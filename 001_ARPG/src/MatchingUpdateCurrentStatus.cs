/*
 * Reports the player's current matching status for a room and reads back the beacon interval.
 * Create stores is_collect and room_id on a MatchingUpdateCurrentStatusRequest whose constructor
 * registers its factories as delegates. RequestFactory sends both values as form fields to the
 * base URL plus "MatchingUpdateCurrentStatus.do". The reply is parsed into a
 * MatchingUpdateCurrentStatusResponse holding a single interval.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class MatchingUpdateCurrentStatusResponse : ServerWebResponse {

    public int interval;		//beacon送信間隔秒(0にはならない)

    public MatchingUpdateCurrentStatusResponse() : base() {

        // The field comment says the server never sends zero, so a 0 left after parsing means no
        // value was filled in.
        this.interval = 0;
        this.__type = "MatchingUpdateCurrentStatus";
    }

    public override IEnumerator ParseResponse(Dictionary<string,object> dictionary) {

    	IEnumerator en = ServerResponseParseHelper.ParseClass_MatchingUpdateCurrentStatusResponse(dictionary, this);
        
        while(true){
	        try{
		        // MoveNext alone is guarded, because C# forbids a yield inside a try with a catch.
		        // A parse error is saved with SetException and iteration stops.
		        if( !en.MoveNext() ){ break; }
	        }catch(System.Exception excp){
		        this.SetException(excp);
        		break;
        	}
        	yield return en;
        }
    }
}

public class MatchingUpdateCurrentStatusRequest : ServerWebRequestFunctions {
    public int is_collect;
    public long room_id;

    /// <summary>
    /// Private; Create is the only way to build one, with both delegates wired first.
    /// </summary>
    private MatchingUpdateCurrentStatusRequest(int is_collect, long room_id) {

    	this.ReqFactoryDelegate = RequestFactory;
    	this.RespFactoryDelegate = ResponseFactory;

        this.is_collect = is_collect;
        this.room_id = room_id;
    }
    
    public static MatchingUpdateCurrentStatusRequest Create(int is_collect, long room_id) {

    	return new MatchingUpdateCurrentStatusRequest(is_collect, room_id);
    }

    public ServerWebRequest RequestFactory_Common(
    	ServerWebRequestFunctions.ServerResponseDelegate rspDelegate,
		ServerWebRequestFunctions.ServerResponseDelegate rspErrDelegate,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
    	ServerWebRequestFunctions funcs,
    	string stBaseURL
    ) {

        string urlCmd = stBaseURL + "MatchingUpdateCurrentStatus.do";
        WWWForm wwwf = new WWWForm();

		// Fields go in this order: is_collect, then room_id, each as decimal text, e.g. 1 and 55
		// become "1" and "55".
		wwwf.AddField("is_collect",						this.is_collect.ToString() );
		wwwf.AddField("room_id",						this.room_id.ToString() );

        ServerWebRequest webRequest = new ServerWebRequest
        (
            urlCmd,
            wwwf,
            rspDelegate,
            rspErrDelegate,
            errmsgHandler,
            errmsgHandlerFatal,
            "MatchingUpdateCurrentStatus",
            funcs
        );

        // Session required, SIM server type, POST flag off.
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

        // Uses NetworkContext.baseURL unless RequestFactory_Common is given another base.
        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory () {

        return new MatchingUpdateCurrentStatusResponse();
    }
}
