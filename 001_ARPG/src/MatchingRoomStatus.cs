/*
 * Queries the state of one matching room. Create stores a room id on a MatchingRoomStatusRequest
 * whose constructor registers its request and response factories. RequestFactory sends that id as
 * the only form field to the base URL plus "MatchingRoomStatus.do". The reply fills the
 * room_status object of a new MatchingRoomStatusResponse through a stepwise parse helper.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class MatchingRoomStatusResponse : ServerWebResponse {

    public SSvMatchingRoomStatus room_status;		//ゲームの状態

    public MatchingRoomStatusResponse() : base() {

        // Pre-created so room_status is never null before parsing.
        this.room_status = new SSvMatchingRoomStatus();
        this.__type = "MatchingRoomStatus";
    }

    public override IEnumerator ParseResponse(Dictionary<string,object> dictionary) {

    	IEnumerator en = ServerResponseParseHelper.ParseClass_MatchingRoomStatusResponse(dictionary, this);
        
        while(true){
	        try{
		        // Only MoveNext is in the try, since a yield inside a try with a catch will not
		        // compile. An exception is recorded with SetException and ends the loop, so
		        // callers should check it.
		        if( !en.MoveNext() ){ break; }
	        }catch(System.Exception excp){
		        this.SetException(excp);
        		break;
        	}
        	yield return en;
        }
    }
}

public class MatchingRoomStatusRequest : ServerWebRequestFunctions {
    public long room_id;

    /// <summary>
    /// Private; Create returns an instance with both delegates set and room_id stored.
    /// </summary>
    private MatchingRoomStatusRequest(long room_id) {

    	this.ReqFactoryDelegate = RequestFactory;
    	this.RespFactoryDelegate = ResponseFactory;

        this.room_id = room_id;
    }
    
    public static MatchingRoomStatusRequest Create(long room_id) {

    	return new MatchingRoomStatusRequest(room_id);
    }

    public ServerWebRequest RequestFactory_Common(
    	ServerWebRequestFunctions.ServerResponseDelegate rspDelegate,
		ServerWebRequestFunctions.ServerResponseDelegate rspErrDelegate,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandler,
    	ServerWebAccessManager.ErrorMessageHandler errmsgHandlerFatal,
    	ServerWebRequestFunctions funcs,
    	string stBaseURL
    ) {

        string urlCmd = stBaseURL + "MatchingRoomStatus.do";
        WWWForm wwwf = new WWWForm();

		// The long id is sent as decimal text, e.g. 123456789012 becomes "123456789012".
		wwwf.AddField("room_id",						this.room_id.ToString() );

        ServerWebRequest webRequest = new ServerWebRequest
        (
            urlCmd,
            wwwf,
            rspDelegate,
            rspErrDelegate,
            errmsgHandler,
            errmsgHandlerFatal,
            "MatchingRoomStatus",
            funcs
        );

        // Session required, SIM server, POST flag off.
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

        // Uses NetworkContext.baseURL; RequestFactory_Common takes any other base.
        return RequestFactory_Common(rspDelegate, rspErrDelegate, errmsgHandler, errmsgHandlerFatal, funcs, NetworkContext.baseURL);
    }

    public static ServerWebResponse ResponseFactory () {

        return new MatchingRoomStatusResponse();
    }
}
